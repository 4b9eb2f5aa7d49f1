/*
 * Holds an 8x8 grid of rotatable tiles for the hack mini-game, builds a random solvable layout and
 * tracks how far a connection from tile (0,0) reaches. GenerateRandomBoard uses Path and
 * PathStraight to lay a winning route from (0,0) through random waypoints to (width-1, height-1),
 * fills the other cells with random tiles, then scrambles every alignment. RotateTile is the
 * player's move: it turns one tile, rebuilds currentConnectedPathList by walking from (0,0)
 * through NextPathStep, and only then runs EvaluateSolved, which reads that list. Tile type 0 is a
 * corner, 1 a straight and 2 a connector that passes any direction and cannot rotate. Direction
 * numbers index HackTile.DIRECTION_DX/DY; Path picks 2 to move toward larger y and 1 toward larger
 * x.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HackBoard
{
	/// <summary>
	/// Receives spark effects and supplies the sound player when a rotation lands on the live path.
	/// </summary>
	protected HackMiniGame parent;
	protected int width;
	protected int height;
	protected HackTile[,] tiles;
	/// <summary>
	/// Generated route in order, (0,0) first and (width-1, height-1) last; a tile crossed twice is
	/// appended once per pass.
	/// </summary>
	protected List<HackTile> winningPathList;
	/// <summary>
	/// Tiles reached from (0,0) under the current alignments, rebuilt after every rotation.
	/// </summary>
	protected List<HackTile> currentConnectedPathList;
	protected bool solved;
	
	public HackBoard(HackMiniGame parent)
	{
		this.parent = parent;
		width = 8;
		height = 8;
		tiles = new HackTile[width, height];
		winningPathList = new List<HackTile>();
		currentConnectedPathList = new List<HackTile>();
	}
	
	public void ClearBoard()
	{
		for(int i = 0; i < width; i++)
		{
			for(int j = 0; j < height; j++)
			{
				tiles[i, j] = null;
			}
		}
		
		// Emptying winningPathList makes the next Path call take its first-call branch and rebuild
		// tile (0,0).
		winningPathList.Clear();
		currentConnectedPathList.Clear();
		solved = false;
	}
	
	/// <summary>
	/// Returns the live array, so changes made by callers alter the board itself.
	/// </summary>
	public HackTile[,] GetTiles()
	{
		return tiles;
	}
	
	public HackTile GetTile(int x, int y)
	{
		return tiles[x, y];
	}
	
	public List<HackTile> GetCurrentConnectedPathList()
	{
		return currentConnectedPathList;
	}
	
	public void RotateTile(int x, int y)
	{
		// Out-of-range coordinates are ignored; the tile is assumed non-null, so a board must have
		// been generated first.
		if(x >= 0 && x < width && y >= 0 && y < height)
		{
			// Connectors link every side already, so they never rotate.
			if(tiles[x, y].type != 2)
			{
				tiles[x, y].RotateClockwise();
				
				// The solved check reads the rebuilt path list, so these two calls must keep this
				// order.
				EvaluateCurrentConnectedPath();
				EvaluateSolved();
				
				// Sparks and sound fire only if the rotated tile is now on the connected path; the
				// first occurrence is used.
				for(int i = 0; i < currentConnectedPathList.Count; i++)
				{
					HackTile tile = currentConnectedPathList[i];
					if(tile.x == x && tile.y == y)
					{
						float sparkX = 0;
						float sparkY = 0;
						if(i > 0)
						{
							HackTile prevTile = currentConnectedPathList[i - 1];
							// Tile centres map to x = 40x - 140 and y = 140 - 40y, so (0,0) sits
							// at (-140, 140) and (7,7) at (140, -140); the midpoint with the
							// previous tile is their shared edge, e.g. (1,0) after (0,0) gives
							// (-120, 140).
							float tileXScreen = 40 * tile.x + 20 + 80 - 240;
							float tileYScreen = 320 - 40 * tile.y - 20 - 160;
							float prevTileXScreen = 40 * prevTile.x + 20 + 80 - 240;
							float prevTileYScreen = 320 - 40 * prevTile.y - 20 - 160;
							sparkX = ((tileXScreen + prevTileXScreen) / 2.0f);
							sparkY = ((tileYScreen + prevTileYScreen) / 2.0f);
						}
						else
						{
							// left connector
							float tileXScreen = 40 * tile.x + 20 + 80 - 240;
							float tileYScreen = 320 - 40 * tile.y - 20 - 160;
							// Tile (0,0) has no predecessor, so the spark goes on its left edge,
							// 20 units from the centre, where the path enters.
							sparkX = (tileXScreen - 20);
							sparkY = (tileYScreen);
						}
						parent.AddSparks(sparkX, sparkY);
						parent.GetSoundPlayer().Play("sounds/hack/zap",1.0f);
						break;
					}
				}
			}
		}
	}
	
	public void GenerateRandomBoard()
	{
		// Difficulty 1 gives four waypoints.
		GenerateRandomBoard(1);
	}
	
	public void GenerateRandomBoard(int difficulty)
	{
		// attempt to generate a random solution:
		// choose some number of random points that can be traversed in a single direction vertically or horizontally
		// connect the points with dedicated traversal tiles
		// of all other tiles, assign random types and alignments
		
		Point lastPoint = PointPool.GetFromPool();
		Point nextPoint = PointPool.GetFromPool();
		
		bool pathFailed = false;
		
		// The do-while runs at most 51 attempts before falling back to an easier board.
		int attempts = 0;
		do
		{
			pathFailed = false;
			attempts++;
			
			ClearBoard();
			
			lastPoint.x = 0;
			lastPoint.y = 0;
			
			int randomPoints = 0;
			// Unity's integer Random.Range excludes its maximum, so waypoints fall in 0..width-2
			// and 0..height-2.
			while(randomPoints < (difficulty + 3))
			{
				nextPoint.x = UnityEngine.Random.Range(0, width - 1);
				nextPoint.y = UnityEngine.Random.Range(0, height - 1);
				bool startVertically = (UnityEngine.Random.Range(0, 1) == 0);
				// A waypoint must be empty, at least two steps (x+y) from the start and from the
				// end corner, and differ in both row and column from the previous point, so each
				// leg needs a turn.
				if(tiles[nextPoint.x, nextPoint.y] == null &&
					 ((nextPoint.x + nextPoint.y) >= 2) &&
					 ((nextPoint.x + nextPoint.y) <= ((width - 1) + (height - 1) - 2)) &&
					 lastPoint.x != nextPoint.x &&
					 lastPoint.y != nextPoint.y)
				{
					randomPoints++;
					
					// One blocked leg discards the whole attempt; the board is cleared and rebuilt
					// from scratch.
					bool pathResult = Path(lastPoint, nextPoint, startVertically);
					if(!pathResult)
					{
						pathFailed = true;
						break;
					}
					
					lastPoint.x = nextPoint.x;
					lastPoint.y = nextPoint.y;
				}
			}
			
			if(!pathFailed)
			{
				nextPoint.x = (width - 1);
				nextPoint.y = (height - 1);
				bool startVertically = (UnityEngine.Random.Range(0, 1) == 0);
				bool pathResult = Path(lastPoint, nextPoint, startVertically);
				if(!pathResult)
				{
					pathFailed = true;
				}
			}
			
		}while(pathFailed && attempts <= 50);
		
		if(pathFailed)
		{
			// After all attempts fail, retries with one waypoint fewer.
			GenerateRandomBoard(difficulty - 1);
			return;
		}
		
		// The route's last tile is (width-1, height-1). If it was reached along the bottom row it
		// becomes a straight, otherwise a corner from above; both exit toward direction 1 as
		// EvaluateSolved requires. Only the type survives, because alignments are re-randomized
		// below.
		HackTile winningTile = winningPathList[winningPathList.Count - 1];
		HackTile oldTile = winningPathList[winningPathList.Count - 2];
		
		// enforce alignment for final winning tile
		if(oldTile.y == (height - 1))
		{
			winningTile.type = 1;
			winningTile.alignment = 1;
		}
		else
		{
			winningTile.type = 0;
			winningTile.alignment = 0;
		}
		
		
		// after generating the board, choose random types and alignments for all other empty tiles
		for(int i = 0; i < width; i++)
		{
			for(int j = 0; j < height; j++)
			{
				if(tiles[i, j] == null)
				{
					HackTile tile = new HackTile();
					tile.x = i;
					tile.y = j;
					// Values 0..15: 0 gives a connector (1 in 16), 1..7 a straight (7 in 16),
					// 8..15 a corner (8 in 16).
					int randType = UnityEngine.Random.Range(0, 16);
					if(randType == 0)
					{
						tile.type = 2;
					}
					else if(randType > 0 && randType < 8)
					{
						tile.type = 1;
					}
					else
					{
						tile.type = 0;
					}
					tiles[i, j] = tile;
				}
			}
		}
		// Scrambles every tile, the winning route included, keeping types, so the player must
		// rotate the route back into place.
		for(int i = 0; i < width; i++)
		{
			for(int j = 0; j < height; j++)
			{
				HackTile tile = tiles[i, j];
				if(tile.type == 2)
				{
					tile.alignment = 0;
				}
				else if(tile.type == 1)
				{
					tile.alignment = UnityEngine.Random.Range(0, 2);
				}
				else if(tile.type == 0)
				{
					tile.alignment = UnityEngine.Random.Range(0, 4);
				}
			}
		}
		
		// tile 0, 0 has to be connected to the next tile by definition
		// make sure that the connector piece doesn't mess up
		if(tiles[0,0].type == 1)
		{
			tiles[0,0].alignment = 0;
		}
		else if(tiles[0,0].type == 0)
		{
			tiles[0,0].alignment = UnityEngine.Random.Range(0, 1);
		}
	}
	
	public bool IsSolved()
	{
		return solved;
	}
	
	/// <summary>
	/// Joins start to end with one straight leg, or two legs meeting at a corner cell called the
	/// fence; it also turns the previous leg's last tile into a corner when the route bends there.
	/// Returns false when PathStraight meets a blocked cell, leaving the board partly built.
	/// </summary>
	protected bool Path(Point start, Point end, bool verticalFirst)
	{
		// do not do anything if you're already at the end (this shouldn't happen tho)
		if(start.x == end.x && start.y == end.y)
		{
			return true;
		}
		
		// if you are on the same path already then just go straight to the end
		int direction = -1;
		int followupDirection = -1;
		int listCount = winningPathList.Count;
		Point fence = null;
		
		if(start.x == end.x)
		{
			if(start.y < end.y)
			{
				direction = 2;
			}
			else
			{
				direction = 0;
			}
		}
		else if(start.y == end.y)
		{
			if(start.x < end.x)
			{
				direction = 1;
			}
			else
			{
				direction = 3;
			}
		}
		else
		{
			// Vertical first puts the fence at (start.x, end.y); horizontal first puts it at
			// (end.x, start.y).
			fence = new Point();
			if(verticalFirst)
			{
				if(end.y > start.y)
				{
					direction = 2;
				}
				else
				{
					direction = 0;
				}
				
				fence.x = start.x;
				fence.y = end.y;
				
				if(end.x > start.x)
				{
					followupDirection = 1;
				}
				else
				{
					followupDirection = 3;
				}
			}
			else
			{
				if(end.x > start.x)
				{
					direction = 1;
				}
				else
				{
					direction = 3;
				}
				
				fence.x = end.x;
				fence.y = start.y;
				
				if(end.y > start.y)
				{
					followupDirection = 2;
				}
				else
				{
					followupDirection = 0;
				}
			}
		}
		
		// The previous leg's last tile was laid as a straight. If the next step is diagonal to the
		// tile before it, the route bends, so it becomes a corner. Example: prev (4,2), cur (3,2),
		// direction 2 reaching (3,3) gives dx = -1, dy = 1, so alignment 1, linking the sides
		// toward directions 1 and 2.
		if(listCount > 1)
		{
			HackTile curTile = winningPathList[listCount - 1];
			HackTile prevTile = winningPathList[listCount - 2];
			
			Point nextPoint = new Point();
			nextPoint.x = curTile.x + HackTile.DIRECTION_DX[direction];
			nextPoint.y = curTile.y + HackTile.DIRECTION_DY[direction];
			
			int dx = (nextPoint.x - prevTile.x);
			int dy = (nextPoint.y - prevTile.y);
			if(dx == -1 && dy == 1)
			{
				curTile.type = 0;
				if(direction == 2)
				{
					curTile.alignment = 1;
				}
				else if(direction == 3)
				{
					curTile.alignment = 3;
				}
			}
			else if(dx == -1 && dy == -1)
			{
				curTile.type = 0;
				if(direction == 0)
				{
					curTile.alignment = 0;
				}
				else if(direction == 3)
				{
					curTile.alignment = 2;
				}
			}
			else if(dx == 1 && dy == 1)
			{
				curTile.type = 0;
				if(direction == 2)
				{
					curTile.alignment = 2;
				}
				else if(direction == 1)
				{
					curTile.alignment = 0;
				}
			}
			else if(dx == 1 && dy == -1)
			{
				curTile.type = 0;
				if(direction == 0)
				{
					curTile.alignment = 3;
				}
				else if(direction == 1)
				{
					curTile.alignment = 1;
				}
			}
		}
		else
		{
			// On the first call (0,0) is created: a straight if the route leaves toward direction
			// 1, otherwise a corner (alignment 2) turning the left-edge entry toward direction 2.
			tiles[0, 0] = new HackTile();
			tiles[0, 0].x = 0;
			tiles[0, 0].y = 0;
			if(direction == 1)
			{
				tiles[0, 0].type = 1;
				tiles[0, 0].alignment = 1;
			}
			else
			{
				tiles[0, 0].type = 0;
				tiles[0, 0].alignment = 2;
			}
			
			AddToWinningPath(tiles[0, 0]);
		}
		
		if(fence != null)
		{
			// do a straight traversal to the fence
			bool pathResult = PathStraight(start, fence, direction);
			if(!pathResult)
			{
				return false;
			}
			
			// create the corner piece at the fence
			if(direction == 0)
			{
				if(end.x > start.x)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 1;
				}
				else if(end.x < start.x)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 2;
				}
			}
			else if(direction == 1)
			{
				if(end.y > start.y)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 2;
				}
				else if(end.y < start.y)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 3;
				}
			}
			else if(direction == 2)
			{
				if(end.x > start.x)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 0;
				}
				else if(end.x < start.x)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 3;
				}
			}
			else if(direction == 3)
			{
				if(end.y > start.y)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 1;
				}
				else if(end.y < start.y)
				{
					tiles[fence.x, fence.y].type = 0;
					tiles[fence.x, fence.y].alignment = 0;
				}
			}
			
			// traverse the second leg
			pathResult = PathStraight(fence, end, followupDirection);
			if(!pathResult)
			{
				return false;
			}
		}
		else
		{
			// just do a straight traversal from start to end
			bool pathResult = PathStraight(start, end, direction);
			if(!pathResult)
			{
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Steps from start (exclusive) to end (inclusive) along one direction, so end must lie
	/// straight ahead of start. Each visited tile is appended to winningPathList.
	/// </summary>
	protected bool PathStraight(Point start, Point end, int direction)
	{
		int iX = start.x;
		int iY = start.y;
		while(iX != end.x || iY != end.y)
		{
			iX += HackTile.DIRECTION_DX[direction];
			iY += HackTile.DIRECTION_DY[direction];
			if(tiles[iX, iY] != null)
			{
				// if the space is not for a standard network cable then it is some other object and we can't go here
				if(tiles[iX, iY].type != 1)
				{
					return false;
				}
				
				// if the space is the same alignment cable as the direction then we can't go here
				if(tiles[iX, iY].alignment == 1)
				{
					if(direction == 1 || direction == 3)
					{
						return false;
					}
				}
				if(tiles[iX, iY].alignment == 0)
				{
					if(direction == 0 || direction == 2)
					{
						return false;
					}
				}
				
				// The crossed tile becomes a connector so both routes pass through it.
				tiles[iX, iY].type = 2;
				tiles[iX, iY].alignment = 0;
			}
			else
			{
				tiles[iX, iY] = new HackTile();
				tiles[iX, iY].x = iX;
				tiles[iX, iY].y = iY;
				tiles[iX, iY].type = 1;
				if(direction == 0 || direction == 2)
				{
					tiles[iX, iY].alignment = 0;
				}
				else
				{
					tiles[iX, iY].alignment = 1;
				}
			}
			AddToWinningPath(tiles[iX, iY]);
		}
		return true;
	}
	
	protected void AddToWinningPath(HackTile tile)
	{
		winningPathList.Add(tile);
	}
	
	protected void EvaluateCurrentConnectedPath()
	{
		// Walks from (0,0) while each tile accepts the incoming direction; the walk ends when a
		// tile rejects the entry or the next step leaves the board.
		currentConnectedPathList.Clear();
		
		int currentDirection = -1;
		// Power enters (0,0) from its left edge: a straight must be horizontal (alignment 1) and a
		// corner must have alignment 2 turning toward direction 2; a connector there gives an
		// empty path.
		if(tiles[0, 0].type == 1)
		{
			// make sure it starts connected, otherwise no connections exist
			if(tiles[0, 0].alignment != 1)
			{
				return;
			}
			currentDirection = 1;
		}
		else if(tiles[0, 0].type == 0)
		{
			// make sure it starts connected, otherwise no connections exist
			if(tiles[0, 0].alignment != 2)
			{
				return;
			}
			currentDirection = 2;
		}
		else
		{
			return;
		}
		
		currentConnectedPathList.Add(tiles[0, 0]);
		
		int x = 0;
		int y = 0;
		while(currentDirection != -1)
		{
			x += HackTile.DIRECTION_DX[currentDirection];
			y += HackTile.DIRECTION_DY[currentDirection];
			
			if(x < 0 || x > (width - 1))
			{
				break;
			}
			if(y < 0 || y > (height - 1))
			{
				break;
			}
			// A tile joins the list only if it accepts the entry, so the last entry is the tile
			// whose exit points at a blocked cell or off the board.
			currentDirection = NextPathStep(x, y, currentDirection);
			if(currentDirection != -1)
			{
				currentConnectedPathList.Add(tiles[x, y]);
			}
		}
	}
	
	/// <summary>
	/// Returns the direction leaving tile (x, y) when entered moving in direction, or -1 if the
	/// tile does not accept that entry.
	/// </summary>
	protected int NextPathStep(int x, int y, int direction)
	{
		int newDirection = -1;
		
		if(tiles[x, y].type == 2)
		{
			// connector
			newDirection = direction;
		}
		else if(tiles[x, y].type == 1)
		{
			// standard connection
			if(direction == 0 || direction == 2)
			{
				if(tiles[x, y].alignment == 0)
				{
					newDirection = direction;
				}
			}
			if(direction == 1 || direction == 3)
			{
				if(tiles[x, y].alignment == 1)
				{
					newDirection = direction;
				}
			}
		}
		else if(tiles[x, y].type == 0)
		{
			// corners
			switch(tiles[x, y].alignment)
			{
				// Corner alignments link sides: 0 the sides toward directions 0 and 1, 1 toward 1
				// and 2, 2 toward 2 and 3, 3 toward 3 and 0.
				case 0:
				if(direction == 2)
				{
					newDirection = 1;
				}
				else if(direction == 3)
				{
					newDirection = 0;
				}
				break;
				
				case 1:
				if(direction == 0)
				{
					newDirection = 1;
				}
				else if(direction == 3)
				{
					newDirection = 2;
				}
				break;
				
				case 2:
				if(direction == 0)
				{
					newDirection = 3;
				}
				else if(direction == 1)
				{
					newDirection = 2;
				}
				break;
				
				case 3:
				if(direction == 2)
				{
					newDirection = 3;
				}
				else if(direction == 1)
				{
					newDirection = 0;
				}
				break;
			}
		}
		
		return newDirection;
	}
	
	/// <summary>
	/// Solved only when the walk ends on the bottom-right tile and that tile exits toward direction
	/// 1 (straight alignment 1 or corner alignment 0); a walk leaving that tile by another side
	/// does not count.
	/// </summary>
	protected void EvaluateSolved()
	{
		solved = false;
		if(currentConnectedPathList.Count > 0)
		{
			HackTile tile = currentConnectedPathList[currentConnectedPathList.Count - 1];
			if(tile.x == (width - 1) && tile.y == (height - 1))
			{
				if(tile.type == 1 && tile.alignment == 1)
				{
					solved = true;
				}
				else if(tile.type == 0 && tile.alignment == 0)
				{
					solved = true;
				}
			}
		}
	}
}
