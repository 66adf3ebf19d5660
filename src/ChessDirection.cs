// The six directions of the hex board, clockwise from the top.
public enum ChessDirection {
	TOP,
	RIGTH_TOP,
	RIGHT_BOTTOM,
	BOTTOM,
	LEFT_BOTTOM,
	LEFT_TOP
}
