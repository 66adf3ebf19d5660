/*
 * Checks ResourceManager's loaders against AssetHost. Each load is awaited through its callback,
 * URLs under assets.example are served from AssetHost's folder, and request counts show which
 * loads reach the network and which are answered from memory.
 */
using System;
using System.Text;
using UnityEngine;
using Xunit;

public class ResourceTests {
	/// <summary>
	/// The other loaders build their URLs under this host's yaoyao folder: a plist or texture name
	/// under fx, icons under UI/icon, and SLoadTexture's four parts as folders and a .png name.
	/// </summary>
	const string host = "http://assets.example/yaoyao/";
	readonly ResourceManager resources = new GameObject("Resources").AddComponent<ResourceManager>();

	/// <summary>
	/// Hands the load a callback that stores its value, then waits up to 5 seconds for it, so a
	/// callback that never comes fails the test.
	/// </summary>
	static T Loaded<T>(Action<Action<T>> load) where T : class {
		T result = null;
		bool done = false;
		load(value => { result = value; done = true; });
		Assert.True(Wait.Until(() => done));
		return result;
	}

	[Fact]
	public void TextIsServedAndAMissingFileGivesNull() {
		AssetHost.Put("/yaoyao/fx/levels.plist", Encoding.UTF8.GetBytes("<plist/>"));
		Assert.Equal("<plist/>", Loaded<string>(done => resources.LoadText(host + "fx/levels.plist", done)));
		// LoadPlist takes a bare name and reads it from the fx folder, the same file the full URL
		// above names.
		Assert.Equal("<plist/>", Loaded<string>(done => resources.LoadPlist("levels.plist", done)));
		// A 404 calls back with null, not an empty string.
		Assert.Null(Loaded<string>(done => resources.LoadText(host + "fx/missing.txt", done)));
	}

	[Fact]
	public void SpritesAndSLoadTexturesAreFetchedOnceAndThenServedFromMemory() {
		AssetHost.Put("/yaoyao/sprites/red.png", AssetHost.Png(4, 2));
		Sprite sprite = Loaded<Sprite>(done => resources.LoadSprite(host + "sprites/red.png", done));
		Assert.Equal(4, sprite.texture.width);
		// The second LoadSprite returns the very same Sprite, and AssetHost sees a single request
		// for it.
		Assert.Same(sprite, Loaded<Sprite>(done => resources.LoadSprite(host + "sprites/red.png", done)));
		Assert.Equal(1, AssetHost.Requests("/yaoyao/sprites/red.png"));

		AssetHost.Put("/yaoyao/bg/level/hd/sky.png", AssetHost.Png(8, 6));
		Texture2D sky = Loaded<Texture2D>(done => resources.SLoadTexture("bg", "level", "hd", "sky", done));
		Assert.Equal(6, sky.height);
		Assert.Equal(8, Loaded<Texture2D>(done => resources.SLoadTexture("bg", "level", "hd", "sky", done)).width);
		Assert.Equal(1, AssetHost.Requests("/yaoyao/bg/level/hd/sky.png"));

		using (ConsoleLog log = new ConsoleLog()) {
			// A failed SLoadTexture logs the file name followed by error!! and never calls back;
			// once the file exists, the next call fetches it, so the failure is not kept.
			resources.SLoadTexture("bg", "level", "hd", "moon", texture => Assert.Fail("a failed load called back"));
			Assert.True(Wait.Until(() => log.Text.Contains("moon.pngerror!!")));
		}
		AssetHost.Put("/yaoyao/bg/level/hd/moon.png", AssetHost.Png(2, 2));
		Assert.Equal(2, Loaded<Texture2D>(done => resources.SLoadTexture("bg", "level", "hd", "moon", done)).width);
	}

	[Fact]
	public void IconsAndTexturesAreLoadedFromThePathsTheyBuild() {
		AssetHost.Put("/yaoyao/UI/icon/item/small/gold/bomb.png", AssetHost.Png(16, 12));
		UITexture widget = new GameObject("Icon").AddComponent<UITexture>();
		// Once loaded, the widget gets the texture and, through MakePixelPerfect, its 16 by 12
		// size.
		resources.LoadSetIcon("item", "small", "gold", "bomb", widget, true);
		Assert.True(Wait.Until(() => widget.mainTexture != null));
		Assert.Equal(16, widget.width);
		Assert.Equal(12, widget.height);

		AssetHost.Put("/yaoyao/UI/icon/item/big/gold/star.png", AssetHost.Png(3, 3));
		Assert.Equal(3, Loaded<Texture2D>(done => resources.LoadIcon("item", "big", "gold", "star", done)).width);
		AssetHost.Put("/yaoyao/fx/spark.png", AssetHost.Png(5, 5));
		Assert.Equal(5, Loaded<Texture2D>(done => resources.LoadTexture("spark.png", done)).width);
	}

	[Fact]
	public void AFailedAssetBundleDownloadEndsWithTheError() {
		using (ConsoleLog log = new ConsoleLog()) {
			URLLoader loader = SingletonM<URLLoader>.instance;
			// The bundle coroutine, run on the URLLoader singleton, ends by logging the 404 as its
			// WWW error.
			loader.StartCoroutine(loader.DownloadAssetBundle<Texture2D>("level", host + "bundles/missing.unity3d", 1));
			Assert.True(Wait.Until(() => log.Text.Contains("WWW download:404 Not Found")));
		}
	}
}
