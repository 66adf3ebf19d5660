/*
 * Checks ChessBoardHelper's hex-grid arithmetic from a cell in an even column and one in an odd
 * column: stepping in a direction, rings of cells, distance, the direction between two cells and
 * the cells between them on a line. It also checks how ChessDirection values wrap round the six.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChessTests {
	/// <summary>
	/// even and odd name the column x: 2 is even, 3 is odd.
	/// </summary>
	static readonly Vector2 even = new Vector2(2, 2);
	static readonly Vector2 odd = new Vector2(3, 2);

	[Fact]
	public void ACellStepsAwayDependsOnTheColumn() {
		Assert.Equal(new Vector2(2, 5), ChessBoardHelper.GetChessDirPos(even, ChessDirection.TOP, 3));
		// A diagonal step depends on the column: RIGTH_TOP from (2,2) gives (3,2) with y
		// unchanged, but from (3,2) it gives (4,3).
		Assert.Equal(new Vector2(3, 2), ChessBoardHelper.GetChessDirPos(even, ChessDirection.RIGTH_TOP, 1));
		Assert.Equal(new Vector2(4, 3), ChessBoardHelper.GetChessDirPos(odd, ChessDirection.RIGTH_TOP, 1));
		Assert.Equal(new Vector2(1, 1), ChessBoardHelper.GetChessDirPos(even, ChessDirection.LEFT_BOTTOM, 1));
		// Three LEFT_BOTTOM steps from (3,2) go to (0,1): y drops twice over the three column
		// changes.
		Assert.Equal(new Vector2(0, 1), ChessBoardHelper.GetChessDirPos(odd, ChessDirection.LEFT_BOTTOM, 3));
		// A number outside the six directions gives (-1,-1).
		Assert.Equal(-Vector2.one, ChessBoardHelper.GetChessDirPos(even, (ChessDirection)6, 1));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void TheRingHasSixCellsARadiusAllAtThatDistance(int radius) {
		foreach (Vector2 center in new[] { even, odd }) {
			List<Vector2> ring = ChessBoardHelper.GetAround(center, radius);
			Assert.Equal(6 * radius, new HashSet<Vector2>(ring).Count);
			Assert.All(ring, cell => Assert.Equal(radius, ChessBoardHelper.GetTwoPointDistance(center, cell)));
		}
	}

	[Fact]
	public void DistanceDirectionAndLinesFollowTheSixDirections() {
		foreach (Vector2 from in new[] { even, odd }) {
			for (int dir = 0; dir < 6; dir++) {
				Vector2 to = ChessBoardHelper.GetChessDirPos(from, (ChessDirection)dir, 3);
				Assert.Equal(3, ChessBoardHelper.GetTwoPointDistance(from, to));
				Assert.Equal(dir, ChessBoardHelper.GetTwoPointDirection(from, to));
				Assert.True(ChessBoardHelper.CalPointInSixDir(from, to));
				// The line from a cell to the cell three steps away lists only the two cells
				// between them, with neither end included.
				Assert.Equal(new[] {
					ChessBoardHelper.GetChessDirPos(from, (ChessDirection)dir, 1),
					ChessBoardHelper.GetChessDirPos(from, (ChessDirection)dir, 2)
				}, ChessBoardHelper.GetLinePosListByDir(from, to, (ChessDirection)dir));
			}
		}
		// (1,2) is 3 away from (0,0) in both directions of measuring, yet it lies on none of the
		// six lines, so the direction is -1.
		Vector2 offLine = new Vector2(1, 2);
		Assert.Equal(3, ChessBoardHelper.GetTwoPointDistance(new Vector2(0, 0), offLine));
		Assert.Equal(3, ChessBoardHelper.GetTwoPointDistance(offLine, new Vector2(0, 0)));
		Assert.Equal(-1, ChessBoardHelper.GetTwoPointDirection(new Vector2(0, 0), offLine));
		Assert.False(ChessBoardHelper.CalPointInSixDir(new Vector2(0, 0), offLine));
	}

	[Fact]
	public void DirectionsWrapRoundTheSix() {
		// GetNearbyDirection wraps both ways: one back from TOP is LEFT_TOP, and two on from
		// LEFT_TOP is RIGTH_TOP.
		Assert.Equal(ChessDirection.LEFT_TOP, ChessDirection.TOP.GetNearbyDirection(-1));
		Assert.Equal(ChessDirection.RIGTH_TOP, ChessDirection.LEFT_TOP.GetNearbyDirection(2));
		// GetRangeDirections goes clockwise from the first direction to the last, both included,
		// wrapping past LEFT_TOP to TOP.
		Assert.Equal(new[] { ChessDirection.LEFT_BOTTOM, ChessDirection.LEFT_TOP, ChessDirection.TOP },
			ChessDirectionHelper.GetRangeDirections(ChessDirection.LEFT_BOTTOM, ChessDirection.TOP));
		Assert.Equal(new[] { ChessDirection.RIGHT_BOTTOM, ChessDirection.BOTTOM },
			ChessDirectionHelper.GetRangeDirections(ChessDirection.RIGHT_BOTTOM, ChessDirection.BOTTOM));
	}
}
