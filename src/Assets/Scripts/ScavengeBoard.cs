/*
 * Runs a swap-and-match puzzle on a square grid spanning 320 units centred on the origin, indexed
 * [column, row] with row 0 at the top. Fill places new pieces above the top edge, and HandleUpdate
 * lowers them each frame until all reach their tile centres. Once settled while playing, runs of
 * three or more are flagged, removed, compacted downward and refilled, so cascades repeat until a
 * settle finds no match. HandleTouch selects a piece and starts a timed swap with an orthogonal
 * neighbour, and CompleteSwap commits it and checks again. The parent supplies state, theme,
 * sounds and the special piece, and receives match and collection callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Board behaviour per state: during startcountdown HandleUpdate does nothing, and only playing
/// accepts touches and runs match checks when pieces settle.
/// </summary>
public enum ScavengeGameState { startcountdown, playing, outro };

public class ScavengeBoard : FContainer {

	/// <summary>
	/// Falling speed in board units per second; at 60 frames per second a piece drops 5 units a
	/// frame, clamped so it never passes its tile centre.
	/// </summary>
	public const float FALL_PER_SECOND = 300.0f;

	/// <summary>
	/// Length of the swap animation; swappingCountdown starts here and the swap is committed when
	/// it reaches zero.
	/// </summary>
	public const float SWAP_INTERVAL_SECONDS = 0.3f;

	
	
	/// <summary>
	/// Source of game state, theme, difficulty, sound player and the special piece, and receiver of
	/// PiecesMatched and collection callbacks.
	/// </summary>
	protected ScavengeMiniGame parent;
	
	protected int size;

	protected float pieceSize;

	protected float halfPieceSize;

	// [x, y], 0-x must be all empty before adding pieces further along the x axis.
	protected ScavengeBoardPiece[,] pieces;
	
	/// <summary>
	/// Per-tile flags written by CheckForMatches; RemoveMatchingPieces removes the piece on every
	/// flagged tile.
	/// </summary>
	protected bool[,] matched;

	protected bool paused;
	
	/// <summary>
	/// True once every piece rests on its tile centre; it gates touches and match checks, and Fill
	/// or removal clears it so HandleUpdate animates the fall again.
	/// </summary>
	protected bool settled;
	
	protected bool pieceSelected;

	/// <summary>
	/// True while the swap animation runs; touches are ignored until CompleteSwap clears it.
	/// </summary>
	protected bool swapping;

	protected float swappingCountdown;

	protected int difficulty;

	protected Point selectedPieceCoordinates = new Point();

	/// <summary>
	/// Tile chosen by the second tap, always one step from selectedPieceCoordinates along a single
	/// axis.
	/// </summary>
	protected Point swapPieceCoordinates = new Point();

	protected FContainer backgroundLayer;

	protected FContainer pieceLayer;

	/// <summary>
	/// Drawn at scale 4; HandleTouch also uses it as the frame for converting touches into board
	/// units.
	/// </summary>
	protected FSprite shadowSprite;
	
	protected FSprite selectedPieceHighlight;

	/// <summary>
	/// Shared tween that shrinks, rotates and fades a piece, then calls RemovePiece to detach it.
	/// </summary>
	protected GoTweenConfig removePieceTweenConfig;

	// This is used to hold on to removing pieces until after the completion of the tweens..
	protected Dictionary<int, ScavengeBoardPiece> tweenedPiecesToRemoveDictionary;

	// Used for storing all the sound names of blocks being removed, allows us to only play one of the sound, regardless of how many board pieces are being removed.
	protected List<string> soundPlayList;
	
	public ScavengeBoard(int size, ScavengeMiniGame parent) {
		this.size = size;
		// For size 8 this gives 40 units per tile and 20 from a tile edge to its centre.
		pieceSize = 320.0f / size;
		halfPieceSize = 160.0f / size;
		this.parent = parent;
		
		pieces = new ScavengeBoardPiece[size, size];
		matched = new bool[size, size];
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				pieces[i, j] = null;
				matched[i, j] = false;
			}
		}
		settled = false;
		selectedPieceCoordinates = new Point();

		backgroundLayer = new FContainer();
		AddChild(backgroundLayer);

		pieceLayer = new FContainer();
		AddChild(pieceLayer);

		removePieceTweenConfig = new GoTweenConfig();
		removePieceTweenConfig.setDelay(0.0f);
		removePieceTweenConfig.floatProp("scale", 0, false);
		removePieceTweenConfig.floatProp("rotation", 90f, false);
		removePieceTweenConfig.floatProp("alpha", 0f, false);
		removePieceTweenConfig.setEaseType(GoEaseType.Linear);
		// The config is shared by every removal tween, so RemovePiece uses the tween id to find
		// which piece to detach.
		removePieceTweenConfig.onComplete(RemovePiece);

		tweenedPiecesToRemoveDictionary = new Dictionary<int, ScavengeBoardPiece>();

		soundPlayList = new List<string>();

		FAtlasElement backgroundPieceElement = Futile.atlasManager.GetElementWithName(parent.GetTheme().GetBackgroundName());

		// Background pattern fill does not exist.		
		if (backgroundPieceElement.sourceSize.x < 320) {
			// Tiles the smaller element 2 by 2 at offsets of 80, which covers the 320-unit board
			// when each copy spans 160 units.
			for (int i = 0; i < 2; i++) {
				for (int j = 0; j < 2; j++) {
					FSprite backgroundSprite = new FSprite(backgroundPieceElement);
					backgroundSprite.x = -80 + (i * 160);
					backgroundSprite.y = 80 - (j * 160);
					backgroundSprite.color = parent.GetTheme().GetBackgroundColor();
					backgroundLayer.AddChild(backgroundSprite);
				}
			}
		} else {
			// A full-size background is used as one sprite centred on the board.
			FSprite backgroundSprite = new FSprite(backgroundPieceElement);
			backgroundSprite.color = parent.GetTheme().GetBackgroundColor();
			backgroundLayer.AddChild(backgroundSprite);
		}
		

		shadowSprite = new FSprite("scavenge_shadow");
		shadowSprite.scale = 4.0f;
		backgroundLayer.AddChild(shadowSprite);

	}

	/// <summary>
	/// Called every frame: while unsettled it lowers pieces toward their tiles and, when all arrive
	/// during play, checks for matches; while settled it animates any swap. Pieces are updated on
	/// every call that isn't paused or in the countdown.
	/// </summary>
	public void HandleUpdate() {
		if (paused) return;

		if (parent.GetState() == ScavengeGameState.startcountdown) return;

		bool newSettled = true;
		if (!settled) {
			
			for (int i = 0; i < size; i++) {
				for (int j = 0; j < size; j++) {
					// Rows are visited bottom-up, tileY running from size-1 down to 0.
					int tileY = size - j - 1;
					
					ScavengeBoardPiece currentPiece = pieces[i, tileY];
					if (currentPiece != null) {
						// Tile centre in board units: for size 8, tileY 7 gives 160 - 320 + 20 =
						// -140 and tileY 0 gives 140.
						float tileCenter = 160 - ((tileY + 1) * pieceSize) + halfPieceSize;
						float diffTemp = currentPiece.y - tileCenter;
						if (diffTemp > 0) {
							float movement = FALL_PER_SECOND * Time.deltaTime;
							// Clamping to the remaining distance makes the piece land exactly on
							// its centre, so newSettled stays true once it arrives.
							if (movement > diffTemp) {
								movement = diffTemp;
							}
							currentPiece.y -= movement;
							if (currentPiece.y > tileCenter) {
								newSettled = false;
							}
						}
						
						// A piece whose centre is more than half a tile above the top edge lies
						// wholly above the board and stays hidden while it waits to fall in.
						if (currentPiece.y > (160 + halfPieceSize)) {
							currentPiece.isVisible = false;
						} else {
							currentPiece.isVisible = true;
						}
					}
				}
			}
			
			// Match checks only run after a fall ends; removal and Fill clear settled, so each
			// cascade step waits for the next settle.
			if (newSettled) {
				settled = true;
				if (parent.GetState() == ScavengeGameState.playing) {
					CheckForMatchesAndRemove();
				}
			}
			
		} else {
			if (swapping) {
				swappingCountdown -= Time.deltaTime;
				// swapValue runs from 1 down to 0 over the interval; each piece is drawn at a
				// blend of the two tiles, starting at its own and ending at the other's.
				float swapValue = swappingCountdown / SWAP_INTERVAL_SECONDS;
				if (swapValue < 0) {
					swapValue = 0.0f;
				} else if (swapValue > 1.0f) {
					swapValue = 1.0f;
				}
				float oppSwapValue = 1.0f - swapValue;
				float tempTileX = swapPieceCoordinates.x * swapValue;
				float tempTileY = swapPieceCoordinates.y * swapValue;
				tempTileX += selectedPieceCoordinates.x * oppSwapValue;
				tempTileY += selectedPieceCoordinates.y * oppSwapValue;
				tempTileX *= pieceSize;
				tempTileY *= pieceSize;
				// Tile indices become board positions as tile centres do: x = tile * pieceSize -
				// 160 + half, y = 160 - tile * pieceSize - half.
				pieces[swapPieceCoordinates.x, swapPieceCoordinates.y].x = tempTileX - 160 + halfPieceSize;
				pieces[swapPieceCoordinates.x, swapPieceCoordinates.y].y = 160 - tempTileY - halfPieceSize;
	
				tempTileX = (selectedPieceCoordinates.x * swapValue);
				tempTileY = (selectedPieceCoordinates.y * swapValue);
				tempTileX += swapPieceCoordinates.x * oppSwapValue;
				tempTileY += swapPieceCoordinates.y * oppSwapValue;
				tempTileX *= pieceSize;
				tempTileY *= pieceSize;
				pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].x = tempTileX - 160 + halfPieceSize;
				pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].y = 160 - tempTileY - halfPieceSize;
				
				// Grid entries swap only in CompleteSwap; during the animation both pieces keep
				// their original indices.
				if (swappingCountdown <= 0) {
					CompleteSwap();
				}
			}
		}
		
		
		// Update pieces
		
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				if (pieces[i, j] != null) {
					pieces[i, j].Update();
				}
			}
		}
	}

	public void HandleTouch(FTouch touch) {
		
		// Input is ignored unless playing, unpaused, settled and not swapping, so the grid can't
		// change mid-fall or mid-swap.
		if (paused || parent.GetState() != ScavengeGameState.playing || !settled || swapping) {
			return;
		}

		// The shadow sprite is scaled by 4, so its local coordinates are multiplied by 4 to get
		// board units.
		Vector2 startPosition = shadowSprite.GlobalToLocal(touch.position);
		startPosition.x *= 4.0f;
		startPosition.y *= 4.0f;

		// For size 8, a touch at (-150, 150) gives tileX = 10 / 40 = 0 and tileY = 10 / 40 = 0,
		// the top-left tile.
		int tileX = (int) (((startPosition.x + 160) / pieceSize));
		int tileY = (int) ((160 - startPosition.y) / pieceSize);
		if (tileX < 0 || tileX > size-1 || tileY < 0 || tileY > size-1) {
			return;
		}
		
		if (!pieceSelected) {
			if (touch.phase == TouchPhase.Began) {	
				ScavengeBoardPiece touchedPiece = pieces[tileX, tileY];
				// Winning and special pieces are collected on tap instead of being selected.
				if (touchedPiece.IsWinning()) {
					TappedWinningPiece(tileX, tileY);
				} else if (touchedPiece.IsSpecial()) {
					TappedSpecialPiece(tileX, tileY);
				} else {
					selectedPieceCoordinates.set(tileX, tileY);
					pieceSelected = true;
					pieces[tileX, tileY].SetSelected(true);
				}
			}
		} else {
			// Tapping the selected tile again deselects it, but only on a new touch, so a finger
			// resting on it doesn't toggle it.
			if (tileX == selectedPieceCoordinates.x && tileY == selectedPieceCoordinates.y) {
				if (touch.phase == TouchPhase.Began) {
					pieceSelected = false;
					pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].SetSelected(false);
				}
			} else {
				// Any other tile clears the selection; since this branch doesn't check the phase,
				// dragging from the selected tile onto a neighbour also starts a swap.
				pieceSelected = false;
				pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].SetSelected(false);
				int diffTileX = tileX - selectedPieceCoordinates.x;
				int diffTileY = tileY - selectedPieceCoordinates.y;
				bool validSelectionSecondClick = false;
				// Valid only for an orthogonal neighbour: one difference is exactly plus or minus
				// 1 and the other is 0.
				if (diffTileX == 0) {
					if (diffTileY == 1 || diffTileY == -1) {
						validSelectionSecondClick = true;
					}
				}
				if (diffTileY == 0) {
					if (diffTileX == 1 || diffTileX == -1) {
						validSelectionSecondClick = true;
					}
				}
				if (validSelectionSecondClick) {
					swapPieceCoordinates.set(selectedPieceCoordinates.x + diffTileX, selectedPieceCoordinates.y + diffTileY);
					swapping = true;
					swappingCountdown = SWAP_INTERVAL_SECONDS;
				} else {
					// A non-adjacent tile becomes the new selection instead.
					selectedPieceCoordinates.set(tileX, tileY);
					pieceSelected = true;
					pieces[tileX, tileY].SetSelected(true);
				}
			}
		}
	}

	/// <summary>
	/// Pause stops both HandleUpdate and HandleTouch until Resume.
	/// </summary>
	public void Pause() {
		paused = true;
	}
	
	public void Resume() {
		paused = false;
	}

        
	// Adds extra pieces based until all tiles are occupied.
	public void Fill() {

		float tempX = 0;
		float tempY = 0;

		// The special piece replaces one randomly chosen new piece: winningPiecesRemaining drops
		// once per generated piece and the special piece is placed when it is zero. With 5 empty
		// tiles and a roll of 2, the third new piece placed is the special one.
		ScavengeBoardPiece winningBoardPiece = parent.GetSpecialPiece();
		int winningPiecesRemaining = 0;
		
		// Pick a random empty tile for the special piece
		if (winningBoardPiece != null) {
			int winningTilesRemaining = size * size;
			
			for (int i = 0; i < size; i++) {
				winningTilesRemaining -= GetColumnPieceCount(i);
			}
			winningPiecesRemaining = Random.Range(0, winningTilesRemaining);
		}

		for (int i = 0; i < size; i++) {
			
			// Number of pieces that we are adding to each column.
			int column = size - GetColumnPieceCount(i);

			// Adding any piece restarts the fall animation.
			if (column > 0) {
				settled = false;
			}
			
			tempX = -160 + halfPieceSize + (i * pieceSize);

			
			for (int j = 0; j < column; j++) {
				ScavengeBoardPiece currentPiece = null;
				
				if (winningBoardPiece != null && winningPiecesRemaining == 0) {
					currentPiece = winningBoardPiece;
					winningBoardPiece = null;
				} else {
					currentPiece = parent.GetTheme().GeneratePiece(parent.GetDifficulty());
					winningPiecesRemaining--;
				}
				
				// New pieces stack above the top edge, the one for the lowest empty row nearest
				// the board, and HandleUpdate drops them into place.
				tempY = 160 + halfPieceSize + (j * pieceSize);
				currentPiece.x = tempX;
				currentPiece.y = tempY;
				// Pieces are built in a 128-unit frame, so size 8 scales them to 40 / 128 =
				// 0.3125.
				currentPiece.scale = pieceSize / 128;
				currentPiece.isVisible = false;
				// Only the top rows are filled, which relies on DropPiecesToFillGaps having moved
				// each remaining piece to the bottom of its column.
				pieces[i, column - j - 1] = currentPiece;
				pieceLayer.AddChild(currentPiece);
			}
		}				
	}
	
	/// <summary>
	/// Builds a board with no starting matches and snaps it into place without the falling
	/// animation.
	/// </summary>
	public void FillSettled() {
		FillWithoutMatches();
		SettlePieces();
	}
	
	public void FillWithoutMatches() {
		bool filledWithoutMatches = false;
		
		int iter = 0;
		// Refills and clears matches until a fill has none, making at most 21 fills; matches are
		// removed without effects or parent callbacks, and any left by the last fill stay on the
		// board.
		while (filledWithoutMatches == false && iter <= 20) {
			iter++;
			Fill();

			int matchCount = CheckForMatches();
			if (matchCount == 0) {
				filledWithoutMatches = true;
			} else if (iter <= 20) {
				RemoveMatchingPieces(false);
				DropPiecesToFillGaps();
			}
		}
		
		// Every piece is then moved above the board in row order, the bottom row lowest at 180, so
		// the board falls in unless SettlePieces snaps it.
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				pieces[i, j].y = 180 + ((size - j - 1) * pieceSize);
			}
		}
	}

	/// <summary>
	/// Animates every piece away with the removal tween, and RemovePiece detaches each when its
	/// tween ends; grid entries are left in place.
	/// </summary>
	public void DiscardPieces() {
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				AbstractGoTween tween = Go.to(pieces[i, j], 0.75f, removePieceTweenConfig);
				// The id i * 1000 + j is unique per tile while size stays under 1000, which lets
				// RemovePiece find the piece.
				tween.id = i * 1000 + j;
				tween.autoRemoveOnComplete = true;

				tweenedPiecesToRemoveDictionary[tween.id] = pieces[i, j];
				// Re-adding at index 0 draws the vanishing piece behind the others.
				pieceLayer.AddChildAtIndex(pieces[i, j], 0);
			}
		}
	}
	
	public int GetSize() {
		return size;
	}

	public bool IsSettled() {
		return settled;
	}

	public bool IsSwapping() {
		return swapping;
	}

	/// <summary>
	/// Collects the winning piece and removes it without effects; unlike TappedSpecialPiece it
	/// doesn't refill the board.
	/// </summary>
	protected void TappedWinningPiece(int tileX, int tileY) {		
		parent.CollectedWinningPiece(pieces[tileX, tileY]);
		matched[tileX, tileY] = true;
		RemoveMatchingPieces(false);
	}

	/// <summary>
	/// Collects a special piece, removes it, closes the gap and refills so the board falls back
	/// into place.
	/// </summary>
	protected void TappedSpecialPiece(int tileX, int tileY) { 
		parent.CollectedSpecialPiece(pieces[tileX, tileY]);
		matched[tileX, tileY] = true;
		RemoveMatchingPieces(false);
		DropPiecesToFillGaps();
		Fill();
	}

	/// <summary>
	/// Commits the animated swap to the grid and checks for matches; a swap that makes no match is
	/// kept.
	/// </summary>
	protected void CompleteSwap() {

		swapping = false;

		ScavengeBoardPiece tempPiece = pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y];

		pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y] = pieces[swapPieceCoordinates.x, swapPieceCoordinates.y];
		pieces[swapPieceCoordinates.x, swapPieceCoordinates.y] = tempPiece;

		CheckForMatchesAndRemove();
	}

	protected int GetColumnPieceCount(int column) {
		int columnPieceCount = 0;
		for (int i = 0; i < size; i++) {
			if (pieces[column, i] != null) {
				columnPieceCount++;
			}
		}
		return columnPieceCount;
	}

	/// <summary>
	/// Compacts each column in the grid only: scanning from the bottom, each empty tile takes the
	/// nearest piece above it, so [A, null, B, null] top to bottom becomes [null, null, A, B].
	/// Positions aren't changed, so HandleUpdate animates the drop.
	/// </summary>
	protected void DropPiecesToFillGaps() {
		
		for (int i = 0; i < size; i++) {
			for (int j = size-1; j > 0; j--) {
				if (pieces[i, j] == null) {
					for (int j2 = j-1; j2 >= 0; j2--) {
						if (pieces[i, j2] != null) {
							pieces[i, j] = pieces[i, j2];
							pieces[i, j2] = null;
							break;
						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// Puts every piece on its tile centre at once, shows it and marks the board settled.
	/// </summary>
	protected void SettlePieces() {
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				int tileY = size - j - 1;
				
				ScavengeBoardPiece currentPiece = pieces[i, tileY];
				if (currentPiece != null) {
					float tileCenter = 160 - ((tileY + 1) * pieceSize) + halfPieceSize;
					currentPiece.y = tileCenter;
					currentPiece.isVisible = true;
				}
			}
		}
		settled = true;
	}


	// Returns the number of matched pieces.
	public int CheckForMatches() {
		// Needs a full grid. Runs are scanned forward from each tile along each axis, and the
		// matched flags stop tiles in overlapping runs being counted twice: four alike in a line
		// give 4 from the first tile and nothing new from the run of 3 at the second, so the
		// result is 4.
		int matchCount = 0;
		
		// Clearing first makes matched reflect only this check.
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				matched[i, j] = false;
			}
		}

		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				ScavengeBoardPiece currentPiece = pieces[i, j];
				
				// Check the line vertical line. Everything should be either matching, or beyond the size, so we don't have to check the end.
				int numInLine = 1;
				for (int yiter = i + 1; yiter < size; yiter++) {
					if (pieces[yiter, j].GetPieceType() == currentPiece.GetPieceType()) {
						numInLine++;
					} else {
						break;
					}
				}
				
				// Matching! needs minimum 3 in a line to be a match.
				if (numInLine >= 3) {
					for (int yiter = 0; yiter < numInLine; yiter++) {
						if (!matched[i + yiter, j]) {
							matchCount++;
						}
						matched[i + yiter, j] = true;
					}
				}
				
				// Repeat for horizontal line.
				numInLine = 1;
				for (int xiter = j + 1; xiter < size; xiter++) {
					if (pieces[i, xiter].GetPieceType() == currentPiece.GetPieceType()) {
						numInLine++;
					} else {
						break;
					}
				}
				
				// Matching! needs minimum 3 in a line to be a match.
				if (numInLine >= 3) {
					for (int xiter = 0; xiter < numInLine; xiter++) {						
						if (!matched[i, j + xiter]) {
							matchCount++;
						}
						matched[i, j + xiter] = true;
					}
				}
			}
		}
		
		return matchCount;
	}
	
	/// <summary>
	/// Reports the count, removes matches with effects, compacts and refills; the refill clears
	/// settled, so the next settle in HandleUpdate checks again and chains cascades.
	/// </summary>
	protected void CheckForMatchesAndRemove() {
		
		int matchCount = CheckForMatches();
		if (matchCount > 0) {
			parent.PiecesMatched(matchCount);
			RemoveMatchingPieces();
			DropPiecesToFillGaps();
			Fill();
		}
	}
	
	/// <summary>
	/// Public form of removal that always plays tweens and sounds.
	/// </summary>
	public void RemoveMatchingPieces() {
		RemoveMatchingPieces(true);
	}

	/// <summary>
	/// With effects, a flagged piece tweens out and RemovePiece detaches it later; without, it is
	/// detached at once. Its grid entry is cleared immediately either way.
	/// </summary>
	protected void RemoveMatchingPieces(bool withEffects) {
		
		soundPlayList.Clear();
		
		for (int i = 0; i < size; i++) {
			for (int j = 0; j < size; j++) {
				if (matched[i, j]) {
					if (withEffects) {
						AbstractGoTween tween = Go.to(pieces[i, j], 0.75f, removePieceTweenConfig);
						tween.id = i * 1000 + j;
						tween.autoRemoveOnComplete = true;

						tweenedPiecesToRemoveDictionary[tween.id] = pieces[i, j];
						pieceLayer.AddChildAtIndex(pieces[i, j], 0);
					} else {
						pieces[i, j].RemoveFromContainer();
					}
					
					// Each distinct sound is listed once, so several rubble pieces removed
					// together play one sound.
					string sound = ScavengeBoardPiece.SOUND_EFFECT[pieces[i, j].GetPieceType()];
					if (!soundPlayList.Contains(sound)) {
						soundPlayList.Add(sound);
					}
					
					pieces[i, j] = null;
				}
			}
		}

		// Play all appropriate sounds.
		if (withEffects) {
			for (int i = 0; i < soundPlayList.Count; ++i) {
				parent.GetSoundPlayer().Play(soundPlayList[i], 1.0f);
			}
		}
		// Clearing settled and compacting lets HandleUpdate drop the remaining pieces into the
		// gaps.
		settled = false;
		DropPiecesToFillGaps();
	}
	
	
	/// <summary>
	/// Completion callback for the removal tween: finds the piece by tween id, detaches it and
	/// drops the id.
	/// </summary>
	protected void RemovePiece(AbstractGoTween tween) {
		ScavengeBoardPiece piece = null;
		tweenedPiecesToRemoveDictionary.TryGetValue(tween.id, out piece);
		if (piece != null) {
			piece.RemoveFromContainer();
		}
		tweenedPiecesToRemoveDictionary.Remove(tween.id);
	}

}
