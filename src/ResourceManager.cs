/*
 * Routes asset requests to the URLLoader singleton's coroutines, running them on this
 * MonoBehaviour so they stop if its GameObject is deactivated or destroyed. Several helpers build
 * full URLs from a fixed asset host path plus folder parts; the icon and SLoadTexture helpers use
 * the caching SLoadTexture2D, so repeated requests for one URL share a single download.
 */
using System;

using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    /// <summary>
    /// 加载文本资源
    /// </summary>
    public void LoadText(string url, Action<string> onText) {
	    MonoBehaviour.print(url);
		StartCoroutine(SingletonM<URLLoader>.instance.LoadText(url, onText));
    }
	
	public void LoadSprite(string url, Action<Sprite> onSprite) {
		StartCoroutine(SingletonM<URLLoader>.instance.LoadSprite(url, onSprite));
    }

    public void LoadTexture2d(string url, Action<Texture2D> onTexture2d) {
        StartCoroutine(SingletonM<URLLoader>.instance.LoadTexture2D(url, onTexture2d));
    }
  
	public void LoadTexture(string fileName, Action<Texture2D> onTexture2d) {
		// On a failed download LoadTexture2D logs and never invokes this lambda, so onTexture2d is
		// not called at all.
		LoadTexture2d("http://assets.example/yaoyao/fx/" + fileName,
			(Texture2D texture) => {
			onTexture2d(texture);
			});
    }
	/// <summary>
	/// The icon path is type/small/quality/file.png under the UI icon folder; the texture is
	/// assigned to the UITexture and, if needPerfectPixel is set, resized to its pixel size.
	/// </summary>
	public void LoadSetIcon(string type, string small, string quality, string file, UITexture t, bool needPerfectPixel = false) {
        StartCoroutine(SingletonM<URLLoader>.instance.SLoadTexture2D("http://assets.example/yaoyao/UI/icon/" + type + "/" + small + "/" + quality + "/" + file + ".png",
		    (Texture2D obj) => 
		    {
			    t.mainTexture = obj;
			    if (needPerfectPixel) 
			    {
				    t.MakePixelPerfect();
			    }
		    }
		));
    }
	public void LoadIcon(string type, string small, string quality, string file, Action<Texture2D> onTexture2d) {
		StartCoroutine(SingletonM<URLLoader>.instance.SLoadTexture2D("http://assets.example/yaoyao/UI/icon/" + type + "/" + small + "/" + quality + "/" + file + ".png",onTexture2d));
	}
	public void SLoadTexture(string what,string type, string quality, string fileName, Action<Texture2D> onTexture2d) {
		StartCoroutine(SingletonM<URLLoader>.instance.SLoadTexture2D("http://assets.example/yaoyao/" + what + "/" + type + "/" + quality + "/" + fileName + ".png",onTexture2d));
	}

	/// <summary>
	/// onText receives null when the request fails, because LoadText passes null on error.
	/// </summary>
	public void LoadPlist(string fileName, Action<string> onText) {
		LoadText("http://assets.example/yaoyao/fx/" + fileName,
			(string text) => 
			{
				onText(text);
			});
	}
}
