/// <summary>
/// Six piece colours, numbered from 0 for RED to 5 for PURPLE.
/// </summary>
public enum ChessType {
	RED,
	GREEN,
	BLUE,
	YELLOW,
	CYAN,
	PURPLE
}
