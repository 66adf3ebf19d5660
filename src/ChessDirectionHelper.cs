/*
 * Treats the six ChessDirection values as a ring of indices 0–5: GetNearbyDirection rotates by an
 * offset, and GetRangeDirections lists left to right inclusive, wrapping past 5, so 4 to 1 gives
 * 4, 5, 0, 1.
 */
using UnityEngine;
using System.Collections.Generic;
public static class ChessDirectionHelper
{
public static ChessDirection GetNearbyDirection(this ChessDirection dir,int offset)
	{

		int result = (((int)dir + offset)+6)%6;
		return (ChessDirection)result;
	}
	public static List<ChessDirection> GetRangeDirections(ChessDirection left,ChessDirection right)
	{
		List<ChessDirection> list = new List<ChessDirection>();
		int lr = (int)right;
		if((int)left > (int)right)
		{
			lr += 6;
		}
		for(int i = (int)left;i<=lr;i++)
		{
			ChessDirection dir = (ChessDirection)(i%6);
			list.Add(dir);
		}
		return list;
	}
}
