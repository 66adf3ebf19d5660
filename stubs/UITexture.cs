// Stand-in for NGUI's UITexture widget: it holds a texture and takes its size on MakePixelPerfect.
using UnityEngine;

public class UITexture : MonoBehaviour {
	public Texture2D mainTexture;
	public int width;
	public int height;

	public void MakePixelPerfect() {
		width = mainTexture.width;
		height = mainTexture.height;
	}
}
