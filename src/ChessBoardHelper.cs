/*
 * Computes cell positions on a six-direction board stored as (column, row) Vector2 values, where
 * column parity decides how a diagonal step rounds its row shift. GetChessDirPos steps from a cell
 * along one direction; the ring, line, distance and direction queries are built on it and on the
 * edge walkers.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChessBoardHelper{
	
	
public static Vector2 GetChessDirPos(Vector2 currentPos, ChessDirection dir,int dis)
	{
	switch(dir)
		{
		case ChessDirection.TOP:
			return getTopDirPos(currentPos,dis);
		case ChessDirection.RIGTH_TOP:
			return getRightTopDirPos(currentPos,dis);
		case ChessDirection.RIGHT_BOTTOM:
			return getRightBottomDirPos(currentPos,dis);
		case ChessDirection.BOTTOM:
			return getBottomDirPos(currentPos,dis);
		case ChessDirection.LEFT_BOTTOM:
			return getLeftBottomDirPos(currentPos,dis);
		case ChessDirection.LEFT_TOP:
			return getLeftTopDirPos(currentPos,dis);
		default:
			break;	
		}
		// (-1,-1) is returned for a direction outside the six cases.
		return -Vector2.one;
	}
private static Vector2 getTopDirPos(Vector2 currentPos,int dis)
	{
		return new Vector2(currentPos.x,currentPos.y+dis);
	}
private static Vector2 getRightTopDirPos(Vector2 currentPos,int dis)
	{
		Vector2 resultPos = new Vector2(currentPos.x+dis,currentPos.y);
			// Diagonal moves shift the row by half the distance, rounding down for even columns
			// and up for odd ones: from (2,5) a distance of 3 gives (5,6), from (3,5) it gives
			// (6,7).
			if(currentPos.x % 2 == 0)
			{
				resultPos.y += dis/2;
			}else
			{
				resultPos.y += (dis+1)/2;
			}
		return resultPos;
	}
private static Vector2 getRightBottomDirPos(Vector2 currentPos,int dis)
	{
		Vector2 resultPos = new Vector2(currentPos.x+dis,currentPos.y);
			// Downward mirror: even columns round the drop up and odd columns round it down, so
			// from (2,5) a distance of 1 gives (3,4) and from (3,5) gives (4,5).
			if(currentPos.x % 2 == 0)
			{
				resultPos.y -= (dis+1)/2;
			}else
			{
				resultPos.y -= dis/2;
			}
		return resultPos;
	}
private static Vector2 getBottomDirPos(Vector2 currentPos,int dis)
	{
		return new Vector2(currentPos.x,currentPos.y-dis);
	}
private static Vector2 getLeftBottomDirPos(Vector2 currentPos,int dis)
	{
		Vector2 resultPos = new Vector2(currentPos.x-dis,currentPos.y);
			if(currentPos.x % 2 == 0)
			{
				resultPos.y -= (dis+1)/2;
			}else
			{
				resultPos.y -= dis/2;
			}
		return resultPos;
	}
private static Vector2 getLeftTopDirPos(Vector2 currentPos,int dis)
	{
		Vector2 resultPos = new Vector2(currentPos.x-dis,currentPos.y);
			if(currentPos.x % 2 == 0)
			{
				resultPos.y += dis/2;
			}else
			{
				resultPos.y += (dis+1)/2;
			}
		return resultPos;
	}
/// <summary>
/// Builds the ring at radius around pos: the six cells from casting 0–5 come first, then the cells
/// strictly between each consecutive pair, walked 0→1 and so on up to 5→0. Radius 0 returns pos six
/// times.
/// </summary>
public static List<Vector2> GetAround(Vector2 pos,int radius)
	{
		List<Vector2> list = new List<Vector2>();
		for(int i=0; i<6; i++)
		{
			Vector2 newPos = GetChessDirPos(pos,(ChessDirection)i,radius);
			list.Add(newPos);
		}		
		List<Vector2> array = GetRightTopLinePos(list[0],list[1]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		array = GetRightLinePos(list[1],list[2]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		array = GetRightBottomLinePos(list[2],list[3]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		array = GetLeftBottomLinePos(list[3],list[4]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		array = GetLeftLinePos(list[4],list[5]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		array = GetLeftTopLinePos(list[5],list[0]);
		for(int i=0;i<array.Count;i++)
		{
			list.Add(array[i]);
		}
		return list;
	}
//[name="right-top"]<=>[name="top"]
public static List<Vector2> GetRightTopLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	// Takes the columns strictly between from and to, each one further right with the row lowered
	// by about half the step; from (2,7) toward column 5 this gives (3,6) and (4,6).
	for(int i=1;i<(to.x - from.x); i++)
	{
		Vector2 newPos = new Vector2(from.x +i, from.y);
		
		if(i% 2 == 0)
		{
			newPos.y -= i/2;
		}else if(from.x % 2 == 0)
		{
			newPos.y -= (i+1)/2;
		}else
		{
			newPos.y -= i/2;
		}
		list.Add(newPos);
	}
	return list;
}
public static List<Vector2> GetRightLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	// Walks straight down the column, excluding both ends; empty when from.y - to.y is 1 or less.
	for(int i=1;i<(from.y - to.y); i++)
	{
		Vector2 newPos = new Vector2(from.x, from.y - i);
		list.Add(newPos);
	}
	return list;
}
public static List<Vector2> GetRightBottomLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	for(int i=1;i<(from.x - to.x); i++)
	{
		Vector2 newPos = new Vector2(from.x -i, from.y);
		if(i % 2 == 0)
		{
			newPos.y -= i/2;
		}else if(from.x % 2 == 0)
		{
			newPos.y -= (i+1)/2;
		}else
		{
			newPos.y -= i/2;
		}
		list.Add(newPos);
	}
	return list;
}
public static List<Vector2> GetLeftBottomLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	for(int i=1;i<(from.x - to.x); i++)
	{
		Vector2 newPos = new Vector2(from.x-i, from.y);		
		if(i% 2 == 0)
		{
			newPos.y += i/2;
		}else if(from.x % 2 == 0)
		{
			newPos.y += i/2;
		}else
		{
			newPos.y += (i+1)/2;
		}
		list.Add(newPos);
	}
	return list;
}
public static List<Vector2> GetLeftLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	for(int i=1;i<(to.y - from.y); i++)
	{
		Vector2 newPos = new Vector2(from.x, from.y + i);
		list.Add(newPos);
	}
	return list;
}
public static List<Vector2> GetLeftTopLinePos(Vector2 from, Vector2 to)
{
	List<Vector2> list = new List<Vector2>();
	for(int i=1;i<(to.x - from.x); i++)
	{
		Vector2 newPos = new Vector2(from.x +i, from.y);
		
		if(i% 2 == 0)
		{
			newPos.y += i/2;
		}else if(from.x % 2 == 0)
		{
			newPos.y += i/2;
		}else
		{
			newPos.y += (i+1)/2;
		}
		list.Add(newPos);
	}
	return list;
}
/// <summary>
/// Coordinates are truncated to int. The column difference counts fully, and the diagonal steps it
/// implies absorb up to about half of it from the row difference, with only the remainder added:
/// (2,4) to (5,5) has disX 3 and disY 1, which is absorbed, giving 3.
/// </summary>
public static int GetTwoPointDistance(Vector2 pos1,Vector2 pos2)
{
	int x1 = (int)pos1.x;
	int y1 = (int)pos1.y;
	int x2 = (int)pos2.x;
	int y2 = (int)pos2.y;
	//x相等且y不等，垂直方向距离就是y之差的绝对值；如果x相等且y相等，表示是同一个位置，垂直方向距离就是0
	if(x1 == x2)
		return Mathf.Abs(y1 -y2);
	int disX = Mathf.Abs(x1-x2);
	int disY = Mathf.Abs(y1-y2);//y之差的绝对值
	// Even columns get the extra half step when the target row is lower, odd columns when it is
	// higher, matching the diagonal step helpers.
	if(x1% 2 == 0)
		{
		
			if(disX %2 ==0)
			disY = disY > disX/2?(disY- disX/2):0;
			else if(y2<y1)
			disY = disY > (disX+1)/2?(disY- (disX+1)/2):0;
			else
			disY = disY > disX/2?(disY- disX/2):0;
		}else
		{
			if(disX %2 ==0)
			disY = disY > disX/2?(disY- disX/2):0;
			else if(y2<=y1)
			disY = disY > disX/2?(disY- disX/2):0;
			else
			disY = disY > (disX+1)/2?(disY- (disX+1)/2):0;
		
		}
	
	return disX + disY;		
}
/// <summary>
/// True when pos lies on one of the six straight rays from center; center itself matches because
/// distance 0 maps every direction back to it.
/// </summary>
public static bool CalPointInSixDir(Vector2 center,Vector2 pos)
	{
		int dis = GetTwoPointDistance(center,pos);
		bool isIn = false;
		for(int i=0;i<6;i++)
		{
			Vector2 newPos = GetChessDirPos(center,(ChessDirection)i,dis);
			if(pos == newPos)
			{
				isIn = true;
				break;
			}
		}
		return isIn;
	}
/// <summary>
/// Returns the first index 0–5 whose cell at the measured distance equals to, or -1 when to is off
/// all six rays; identical points give 0.
/// </summary>
public static int GetTwoPointDirection(Vector2 from, Vector2 to)
	{
		int distance = GetTwoPointDistance(from,to);
		int result = -1;
		for(int i=0;i<6;i++)
		{
			Vector2 newPos = GetChessDirPos(from,(ChessDirection)i,distance);
			if(to == newPos)
			{
				result = i;
				break;
			}
		}
		return result;
	}
public static List<Vector2> GetLinePosListByDir(Vector2 from, Vector2 to, ChessDirection dir)
	{
		switch(dir)
		{
		case ChessDirection.TOP:
			return GetLeftLinePos(from,to);
		case ChessDirection.RIGTH_TOP:
			return GetLeftTopLinePos(from,to);
		case ChessDirection.RIGHT_BOTTOM:
			return GetRightTopLinePos(from,to);
		case ChessDirection.BOTTOM:
			return GetRightLinePos(from,to);
		case ChessDirection.LEFT_BOTTOM:
			return GetRightBottomLinePos(from,to);
		case ChessDirection.LEFT_TOP:
			return GetLeftBottomLinePos(from,to);
		default:
			return null;
		}
	}
}
