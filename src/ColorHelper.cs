/*
 * Scene singleton holding Inspector-set colours; Instance is whichever object ran Awake last and
 * is null before any Awake. Bomb colours are chosen by index 1–7 with other values falling back to
 * color7, chess colours by ChessType with cyan as fallback.
 */
using UnityEngine;

public class ColorHelper : MonoBehaviour {
	private static ColorHelper _instance;
	public static ColorHelper Instance
	{
			get{return _instance;}
	}
	void Awake()
	{
		_instance = this;
	}
	public Color color1;
	public Color color2;
	public Color color3;
	public Color color4;
	public Color color5;
	public Color color6;
	public Color color7;
	public Color colorRed;
	public Color colorGreen;
	public Color colorBlue;
	public Color colorYellow;
	public Color colorPurple;
	public Color colorCyan;

	public Color GetBombColor(int index)
	{
		switch(index)
		{
		case 1: return color1;
		case 2: return color2;
		case 3: return color3;
		case 4: return color4;
		case 5: return color5;
		case 6: return color6;
		case 7: return color7;
		default: return color7;
		}
	}
	public Color GetChessColor(ChessType type)
	{
		switch(type)
		{
		case ChessType.RED: return colorRed;
		case ChessType.GREEN: return colorGreen;
		case ChessType.BLUE: return colorBlue;
		case ChessType.YELLOW: return colorYellow;
		case ChessType.CYAN: return colorCyan;
		case ChessType.PURPLE: return colorPurple;
		default: return colorCyan;
		}
	}
	public static Color CreateColor(int r,int g,int b,int a=255)
	{
		// Converts 0–255 channels to Unity's 0–1 floats, so (255, 0, 0) gives opaque (1, 0, 0, 1).
		return new Color(r/255f,g/255f,b/255f,a/255f);
	}
}
