// Stand-in for Unity's WWW, Caching, AssetBundle, AssetBundleRequest, Texture2D and Sprite. WWW
// downloads for real: http through .NET's HTTP client (which honours the standard proxy setting),
// file:// URLs from disk. A texture only knows the size in its PNG header; an asset bundle is not
// unpacked.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW : IDisposable {
		static readonly HttpClient http = new HttpClient();
		static readonly Dictionary<string, WWW> cache = new Dictionary<string, WWW>();
		internal readonly Task done;
		byte[] bytes;

		public WWW(string url) {
			done = Download(url);
		}

		async Task Download(string url) {
			try {
				Uri uri = new Uri(url);
				if (uri.IsFile) {
					bytes = await File.ReadAllBytesAsync(uri.LocalPath);
					return;
				}
				using (HttpResponseMessage response = await http.GetAsync(uri)) {
					if (response.IsSuccessStatusCode) {
						bytes = await response.Content.ReadAsByteArrayAsync();
					} else {
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			} catch (Exception e) {
				error = e.Message;
			}
		}

		// Downloads a URL once for each version; a failed download is tried again.
		public static WWW LoadFromCacheOrDownload(string url, int version) {
			lock (cache) {
				string key = version + " " + url;
				WWW www;
				if (!cache.TryGetValue(key, out www) || www.error != null) {
					cache[key] = www = new WWW(url);
				}
				return www;
			}
		}

		public string error { get; private set; }

		public string text {
			get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture {
			get { return new Texture2D(bytes); }
		}

		public AssetBundle assetBundle {
			get { return new AssetBundle(); }
		}

		public void Dispose() {
		}
	}

	public class Caching {
		public static bool ready {
			get { return true; }
		}
	}

	public class AssetBundle : Object {
		public AssetBundleRequest LoadAsync(string name, Type type) {
			return new AssetBundleRequest();
		}

		public void Unload(bool unloadAllLoadedObjects) {
		}
	}

	public class AssetBundleRequest {
	}

	public class Texture2D : Object {
		public readonly int width;
		public readonly int height;

		internal Texture2D(byte[] png) {
			if (png != null && png.Length >= 24) {
				width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16));
				height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20));
			}
		}
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) {
			return new Sprite { texture = texture };
		}
	}
}
