/*
 * Downloads text, sprites, textures and asset bundles with WWW inside coroutines that callers run
 * through StartCoroutine. Sprites are cached per URL in a static dictionary shared by every
 * loader, while SLoadTexture2D caches textures per instance and queues callbacks so concurrent
 * requests for one URL share a single download.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class URLLoader : MonoBehaviour
{
	static SDictionary<string,Sprite> spriteDic = new SDictionary<string,Sprite>();
    public IEnumerator LoadText(string url, Action<string> onText) {
        WWW www = new WWW(url);
		yield return www;
        if (www.error != null) {
			onText(null);
			
            yield break;
        } else {
			onText(www.text);
			yield break;
        }
    }
	public IEnumerator LoadSprite(string url, Action<Sprite> onSprite) {
		// onSprite runs in both branches; after a failed download nothing was stored, so it gets
		// whatever the entry already held.
		if (spriteDic[url] == null) {
	        WWW www = new WWW(url);
			yield return www;
	        if (www.error != null) {
	            MonoBehaviour.print(url + "error!!");
	        } else {
				Rect rect = new Rect(0, 0, www.texture.width, www.texture.height);
				// Centred pivot and one pixel per world unit, so a 256×256 texture spans 256
				// units.
				Sprite sprite = Sprite.Create(www.texture, rect, new Vector2(0.5f, 0.5f), 1);
				spriteDic[url] = sprite;
	        }
		}
		onSprite(spriteDic[url]);
    }
	/// <summary>
	/// On error the callback is never invoked, so callers receive no signal of failure.
	/// </summary>
	public IEnumerator LoadTexture2D(string url, Action<Texture2D> onTexture2d) {
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null) {
            MonoBehaviour.print(url + "error!!");
            yield break;
        } else {
            onTexture2d(www.texture);
        }
    }
	
	private SDictionary<string, object> _loadedData = new SDictionary<string, object>();
	private SDictionary<string, Queue> _loadQueue = new SDictionary<string, Queue>();
   	/// <summary>
   	/// The first request for a URL creates or reuses an empty queue, enqueues its callback and
   	/// downloads; requests arriving meanwhile find a non-empty queue and only enqueue. On success
   	/// the texture is cached and every queued callback runs in order; on error the queue is cleared
   	/// so the next request retries.
   	/// </summary>
   	public IEnumerator SLoadTexture2D(string url, Action<Texture2D> onTexture2d) {
		if (_loadedData[url] == null) {
			Queue q = _loadQueue[url];
			if (q == null || q.Count == 0) {
				if (q == null) {
					q = new Queue();
					_loadQueue[url] = q;
				}
				q.Enqueue(onTexture2d);
				WWW www = new WWW(url);
				yield return www;
				if (www.error != null) {
					MonoBehaviour.print(url + "error!!");
					q.Clear();
					yield break;
				} else {
					_loadedData[url] = www.texture;
					while (q.Count > 0) {
						var callback = q.Dequeue() as Action<Texture2D>;
						callback(www.texture);
					}
				}
			} else {
				q.Enqueue(onTexture2d);
			}
		} else {
			onTexture2d(_loadedData[url] as Texture2D);
		}
    }
	
	public IEnumerator DownloadAssetBundle<T>(string asset, string url, int version) where T : UnityEngine.Object {
		while (!Caching.ready) yield return null;
		print(url);
		using (WWW www = WWW.LoadFromCacheOrDownload(url, version))
        {
                yield return www;
                if (www.error != null) throw new Exception("WWW download:" + www.error);

                AssetBundle assetBundle = www.assetBundle;
                AssetBundleRequest request = assetBundle.LoadAsync(asset, typeof(T));
                yield return request;

                // Unload(false) frees the bundle while keeping objects already loaded from it.
                assetBundle.Unload(false);
	    }
    }
}
