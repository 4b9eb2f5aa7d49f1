using System.Text;
using System.Collections.Generic;
using UnityEngine;

//Currently derived from FContainerBrowser because it needed the basic containers
//and the page indicators only, may need to be reworked for more complex page
//indicators and page turning that doesn't support paging left, etc.
public class DoublePageBrowser : FContainerBrowser
{
	//Variables............................................
	protected FSprite backgroundSpriteLeft;
	protected FSprite backgroundSpriteRight;
	
	//We need to use two page containers, one for left and one for right sides, because one side's page margins
	//will reject words off-screen even though the other side might be able to support the same words perfectly...
	protected FContainer currentLeftPageLayer;
	protected FContainer currentRightPageLayer;
	
	//Our saved margins and end-areas here, instead of local variables, because we need to check them often in multiple sub-methods
	protected Stack<float> leftMargin = new Stack<float>();
	/// <summary>
	/// Each stack's top is the margin in force now. The bottom entry holds the page default and is
	/// never popped, because CheckMargins stops at one entry.
	/// </summary>
	protected Stack<float> rightMargin = new Stack<float>();
	//leftMarginReverts-/rightMarginReverts- are the Y position where the margin returns to the previous margin
	protected Stack<float> leftMarginRevertsAtY = new Stack<float>();
	/// <summary>
	/// These run parallel to the margin stacks and are pushed and popped in pairs with them.
	/// NewPage seeds each with -1 under the default margin.
	/// </summary>
	protected Stack<float> rightMarginRevertsAtY = new Stack<float>();
	/// <summary>
	/// Measured downward from the top of a page, in the same units as the margins. Positions are
	/// flipped with halfHeight - y when placed.
	/// </summary>
	protected float currentY;
	
	//This is used only to retry a failed element (to put it on the next page)
	protected int currentElementIndex;
	
	//Contains all theelements for the page currently under construction...
	protected FContainer currentPageContainer = null;
	
	//Methods..............................................
	//Constructors
	public DoublePageBrowser() : this(Style.DEFAULT) {
	}
	
	/// <summary>
	/// Both side layers live in pageLayer. SetSize moves them to the centre of their half of the
	/// screen.
	/// </summary>
	public DoublePageBrowser(Style style) : base(style) {
		currentLeftPageLayer = new FContainer();
		pageLayer.AddChild(currentLeftPageLayer);
		currentRightPageLayer = new FContainer();
		pageLayer.AddChild(currentRightPageLayer);
		pageletsMinMaxDictionary = new Dictionary<int, string>();
	}
	
	//Public methods.............................................
	public override void UpdateLayout() {
		// Layout needs a size and a document. Until both exist this does nothing.
		if (width == 0 || height == 0 || _document == null) {
    		//Not really ready to work with
    		return;
    	}
		
		ClearLayout();
		isPagingLocked = false;
		
		if (_document.rightBackground != null) {
    		backgroundSpriteRight = new FSprite(_document.rightBackground);
    		// The right background is centred in the right half and stretched to halfWidth by
    		// height. For width 1024, x is 256 and the span is 512.
    		backgroundSpriteRight.x = width / 4.0f;
    		backgroundSpriteRight.y = 0;
    		backgroundSpriteRight.scaleX = halfWidth / backgroundSpriteRight.element.sourceSize.x;
    		backgroundSpriteRight.scaleY = height / backgroundSpriteRight.element.sourceSize.y;
    		backgroundLayer.AddChild(backgroundSpriteRight);
    		
    			if (_document.leftBackground == null) {
    				// With no left image, the right one is reused and turned 180 degrees, which
    				// also shows it upside down.
    				backgroundSpriteLeft = new FSprite(_document.rightBackground);
    				backgroundSpriteLeft.rotation = 180.0f; //Flip the right-side one
    			} else {
    				backgroundSpriteLeft = new FSprite(_document.leftBackground);
    			}
    			backgroundSpriteLeft.x = -width / 4.0f;
    			backgroundSpriteLeft.y = 0;
	    		backgroundSpriteLeft.scaleX = halfWidth / backgroundSpriteLeft.element.sourceSize.x;
	    		backgroundSpriteLeft.scaleY = height / backgroundSpriteLeft.element.sourceSize.y;
	    		backgroundLayer.AddChild(backgroundSpriteLeft);
    	}
    	
		// Pages must be built before DisplayPage and the indicators read pageContainerList. An
		// empty document leaves the list empty, and DisplayPage(0) then returns false.
		BuildPages();
		DisplayPage(0);
		SetUpPageIndicators();
    }
    
    public virtual void ClearLayout() {
    	backgroundLayer.RemoveAllChildren();
		currentLeftPageLayer.RemoveAllChildren();
		currentRightPageLayer.RemoveAllChildren();
		_maximizedPageletLayer.RemoveAllChildren();
    }
    
    public override bool DisplayPage(int pageIndex) {
    	// A left page needs a right one, so valid indexes run from 0 to Count - 2. Callers pass
    	// even indexes so spreads stay paired.
    	if (pageIndex < 0 || pageIndex >= pageContainerList.Count - 1) {
			return false;
		}
		
		// Every page is detached first so none stays in a side layer from the last spread.
		for (int i = 0; i < pageContainerList.Count; i++) {
			pageContainerList[i].RemoveFromContainer();
		}
		
		currentPageIndex = pageIndex;
		currentLeftPageLayer.AddChild(pageContainerList[currentPageIndex]);
		currentRightPageLayer.AddChild(pageContainerList[currentPageIndex + 1]);
		
		UpdatePageIndicators();
		
		return true; //Success!
    }
    
    //Pages are shown two at a time, so paging steps two pages
    public override void NextPage() {
    	// Count - 2 is the last left-page index. With 6 pages the spreads start at 0, 2 and 4.
    	if (currentPageIndex < pageContainerList.Count - 2 && !isPagingLocked) {
    		DisplayPage(currentPageIndex + 2);
    	}
    }
    
    public override void PreviousPage() {
    	if (currentPageIndex > 0 && !isPagingLocked) {
    		DisplayPage(currentPageIndex - 2);
    	}
    }
    
    public override void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction) {
    	this.width = width;
		this.height = height;
		halfWidth = width * 0.5f;
		halfHeight = height * 0.5f;
		quarterWidth = width * 0.25f;
		rect = new Rect(-halfWidth, -halfHeight, width, height);
		
		//In double-page situations, we square the margins based on the half-width instead of width, because
		//in many aspect-ratio cases the height is the smallest and therefore it becomes the basis
		//for both sides... we still use the height as the basis for the margins
		float halfWidthSquare = width;
		if (height > width) {
			halfWidthSquare = 2.0f * width;
		}
    	defaultLeftMargin = halfWidthSquare * leftMarginFraction;
    	defaultTopMargin = halfWidthSquare * topMarginFraction;
    	// Right and bottom margins are stored as positions rather than widths. They are measured
    	// from one page's left edge and from the top.
    	defaultRightMargin = halfWidth - (halfWidthSquare * rightMarginFraction);
    	defaultBottomMargin = height - (halfWidthSquare * bottomMarginFraction);
    	defaultImagePadding = width * 0.01f;
    	
    	//Remember this for other uses
    	pageIndicatorAreaHeight = halfWidthSquare * bottomMarginFraction;
    	
    	//We need to set the container positions each time also
		currentLeftPageLayer.x = -width / 4.0f;
		currentRightPageLayer.x = width / 4.0f;
    }
	
	
	
	
	//Protected methods.............................................
	protected virtual void BuildPages() {
    	// Old pages are detached before the list is rebuilt so none stays on screen.
    	for (int i = 0; i < pageContainerList.Count; i++) {
    		pageContainerList[i].RemoveFromContainer();
    	}
    	pageContainerList.Clear();
    	currentPageContainer = null;
			
    	//Create the first page
    	NewPage();
    	currentElementIndex = 0;
    	// The element index is a field because BuildImage and BuildPagelet step it back by one.
    	// The ++ below then lands on the same element again, retrying it on the new page. Unknown
    	// element types are skipped.
    	while (currentElementIndex < _document.elementList.Count) {
    		if (_document.elementList[currentElementIndex] is Image) {
    			BuildImage((Image)_document.elementList[currentElementIndex]);
    		} else if (_document.elementList[currentElementIndex] is Heading1) {
    			BuildHeading1((Heading1)_document.elementList[currentElementIndex]);
    		} else if (_document.elementList[currentElementIndex] is Heading2) {
    			BuildHeading2((Heading2)_document.elementList[currentElementIndex]);
    		} else if (_document.elementList[currentElementIndex] is Heading3) {
    			BuildHeading3((Heading3)_document.elementList[currentElementIndex]);
    		} else if (_document.elementList[currentElementIndex] is Paragraph) {
    			BuildParagraph((Paragraph)_document.elementList[currentElementIndex]);
    		} else if (_document.elementList[currentElementIndex] is Br) {
    			ShiftCurrentYDown(_defaultParagraphBreakSize);
    		} else if (_document.elementList[currentElementIndex] is Cr) {
    			ShiftCurrentYToBottom();
    		} else if (_document.elementList[currentElementIndex] is Pbr) {
    			NewPage();
    		} else if (_document.elementList[currentElementIndex] is PageletElement) {
    			BuildPagelet((PageletElement)_document.elementList[currentElementIndex]);
    		}
    		currentElementIndex++;
    	}
    	// The last page is kept only if something was placed on it.
    	if (currentPageContainer.GetChildCount() > 0) {
    		pageContainerList.Add(currentPageContainer);
    	}
    	
    	//We only support an even number of pages of text
    	//Add an empty blank page if needed
    	if (pageContainerList.Count % 2 == 1) {
    		pageContainerList.Add(new MultiLayerFContainer());
    	}
	}
    
    protected bool CheckForNewPage() {
    	// A float still hanging below currentY counts as well, so an image pushing past the bottom
    	// triggers a new page even before text reaches it.
    	if (GetMaximumY() > defaultBottomMargin) {
    		return true;
    	}
    	return false;
    }
    
    protected virtual void NewPage() {
    	// Only pages with content are kept, so repeated breaks add no blank pages.
    	if (currentPageContainer != null && currentPageContainer.GetChildCount() > 0) {
    		pageContainerList.Add(currentPageContainer);
    	}
    	leftMargin.Clear();
    	leftMargin.Push(defaultLeftMargin);
    	rightMargin.Clear();
    	rightMargin.Push(defaultRightMargin);
    	leftMarginRevertsAtY.Clear();
    	// -1 lies above any currentY, so the base entry never wins in GetMaximumY.
    	leftMarginRevertsAtY.Push(-1);
    	rightMarginRevertsAtY.Clear();
    	rightMarginRevertsAtY.Push(-1);
    	currentY = defaultTopMargin;
    	currentPageContainer = new FContainer();
    }
    
    protected void BuildImage(Image img) {
    	// Images with no src are ignored.
    	if (img.src != null) {
    		float imageX = 0;
    		float imageY = 0;
    		FAtlasElement ae = Futile.atlasManager.GetElementWithName(img.src);
    		float newWidth = img.width;
    		if (img.widthPercent) {
    			// A percentage is of the full default text width, not of the current narrowed
    			// margins. With margins 40 and 472, 50% gives 216.
    			newWidth = (defaultRightMargin - defaultLeftMargin) * img.width / 100.0f;
    		}
    		// The height follows the atlas element's proportions.
    		float newHeight = newWidth * (ae.sourceSize.y / ae.sourceSize.x);
    		if (img.style == ElementStyle.TOP_LEFT) {
    			// Sprites are centred on their position, so x and y are the image centre.
    			imageX = leftMargin.Peek() + (newWidth / 2.0f);
    			imageY = currentY + (newHeight / 2.0f);
    			//Adjust the left margin with the inserted image width and padding
    			leftMargin.Push(leftMargin.Peek() + newWidth + defaultImagePadding);
    			leftMarginRevertsAtY.Push(currentY + newHeight + defaultImagePadding);
    		} else if (img.style == ElementStyle.TOP_RIGHT) {
    			imageX = rightMargin.Peek() - (newWidth / 2.0f);
    			imageY = currentY + (newHeight / 2.0f);
    			//Adjust the right margin with the inserted image width and padding
    			rightMargin.Push(rightMargin.Peek() - newWidth - defaultImagePadding);
    			rightMarginRevertsAtY.Push(currentY + newHeight + defaultImagePadding);
    		} else if (img.style == ElementStyle.CENTRE) {
    			// Centred between the current margins. Only CENTRE advances currentY; the side
    			// floats leave it for text beside them.
    			imageX = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) / 2.0f;
    			imageY = currentY + (newHeight / 2.0f);
    			//Adjust the current Y too
    			ShiftCurrentYDown(newHeight + defaultImagePadding);
    		}
    		
    		bool createdPage = true;
    		// On overflow with content already on the page, start a new page and retry this
    		// element. On an empty page the image is placed anyway, so an oversized image cannot
    		// retry forever. Margins pushed above are discarded by NewPage.
    		if (CheckForNewPage()) {
    			if (currentPageContainer.GetChildCount() > 0) {
    				createdPage = false;
    				NewPage();
    				//Set the index back so this page is generated on the next page
    				currentElementIndex--;
    			} else {
    				createdPage = true;
    			}
    		}
    		if (createdPage) {
	    		FSprite sprite = new FSprite(img.src);
	    		sprite.x = imageX - width / 4.0f;
	    		// Futile's y grows upward, while currentY grows downward.
	    		sprite.y = halfHeight - imageY;
	    		//For images, always keep the proportions intact
	    		sprite.scale = newWidth / ae.sourceSize.x;
				currentPageContainer.AddChild(sprite);
	    	}
    	}
    }
    
    protected void BuildHeading1(Heading1 h1) {
    	// Headings are laid out as paragraphs, so any size difference must come from their words'
    	// font and scaling factor.
    	BuildParagraph(h1);
    }
    
    protected void BuildHeading2(Heading2 h2) {
    	BuildParagraph(h2);
    }
    
    protected void BuildHeading3(Heading3 h3) {
    	BuildParagraph(h3);
    }
    
    /// <summary>
    /// Each FLabel holds one run of same-style words on one line. A style change ends the label and
    /// pushes the left margin past it, so the next run continues on the same line. A word too wide
    /// for an empty line is still placed.
    /// </summary>
    protected void BuildParagraph(Paragraph p) {
    	int currentWordIndex = 0;
    	FLabel tf = null;
    	string lineText = null;
    	BrowserFontStyle currentStyle = BrowserFontStyle.NORMAL;
    	StringBuilder lineTextSB = new StringBuilder();
    	bool startNewParagraph = false;
    	float commonHeight = 0;
    	float heightG = 0;
    	float heightComma = 0;
    	float wsWidth = 0;
    	bool shiftingText = false;
    	while (currentWordIndex < p.wordList.Count) {
    		//Test for setting up new paragraph
    		if (startNewParagraph == false) {
    			Word word = p.wordList[currentWordIndex];
				//Do not allow paragraphs to start with whitespace
				if (shiftingText == false && Parser.SPACE.Equals(word.text)) {
					//Empty, we'll test the next one
					currentWordIndex++;
					continue;
				}
    			startNewParagraph = true;
				lineTextSB.Length = 0;
				currentStyle = word.font.style;
				tf = new FLabel(GetFontName(word.font), string.Empty);
				tf.scale = word.scalingFactor * _defaultTextScale;
				if (word.color == Word.NO_COLOR_SPECIFIED) {
					tf.color = _style.textColor;
				} else {
					tf.color = word.color;
				}
				tf.anchorX = 0;
				tf.anchorY = 0; //React as if it's the bottom
				
				//Measure the area for a single line
				tf.UpdateText("W");
				commonHeight = tf.GetPointHeight();
				float commonWidth = tf.GetPointWidth();
				tf.UpdateText("W ");
				wsWidth = tf.GetPointWidth() - commonWidth;
				tf.UpdateText("Wg");
				heightG = tf.GetPointHeight() - commonHeight;
				tf.UpdateText("W,");
				heightComma = tf.GetPointHeight() - commonHeight;

				lineTextSB.Append(word.text);
				tf.UpdateText(lineTextSB.ToString());
    			float textWidth = rightMargin.Peek() - leftMargin.Peek();
    			// A first word that does not fit is accepted anyway, so an overlong word runs past
    			// the margin rather than looping.
    			if (tf.GetPointWidth() <= textWidth) {
    				//Success! We can fit text in this textblock
    				lineText = lineTextSB.ToString();
					//Accept this word 
					currentWordIndex++;
				} else {
					if (shiftingText == true) {
						//Shifting text over a pagelet,
						//need to go down one to find blank area
						ShiftCurrentYDown(_defaultLineBreakSize);
						lineText = lineTextSB.ToString();
						currentWordIndex++;
					} else {
						//We need to change some formatting in order to accommodate this
						//word, and there's nothing to do but make it work anyway!
						lineText = lineTextSB.ToString();
						currentWordIndex++;
					}
				}
				shiftingText = false;
    		}
    		if (startNewParagraph == true) {
    			//New paragraph processing is set-up, fill it as much as possible.
    			//currentWordIndex is still pointing to our next word.
    			//Test if we are currently changing text height/weight/style.
    			Word nextWord = null;
    			if (currentWordIndex < p.wordList.Count) {
    				nextWord = p.wordList[currentWordIndex];
				}
				bool setNewParagraph = false;
				bool fillLine = false;
				bool endLine = false;
				if (nextWord != null) {
					// A style change closes this label, and the new word starts the next run.
					if (nextWord.font.style != currentStyle) {
						setNewParagraph = true;
					} else {
						lineTextSB.Append(nextWord.text);
						tf.UpdateText(lineTextSB.ToString());

						float textWidth = rightMargin.Peek() - leftMargin.Peek();
						if (tf.GetPointWidth() <= textWidth) {
							lineText = lineTextSB.ToString();
							//Last word?
							if (currentWordIndex == p.wordList.Count - 1) {
								endLine = true;
							}
						} else {
							//We reached the end of the width we can take...
							fillLine = true;
						}
					}
				} else {
					//We might have ended the last paragraph in a script
					//with a space, so nextWord would be null - no big deal
					endLine = true;
				}
				
				// lineText holds only the text that fitted. The overflowing word sits in
				// lineTextSB, and its index is not advanced, so it starts the next run.
				if (setNewParagraph || fillLine || endLine) {
					// With anchorY 0, y is the label's bottom. Descenders make the label taller,
					// so its bottom is lowered by the same amount to keep lines aligned.
					float fh = currentY + commonHeight;
					//Check for necessary vertical shift for symbols that cross the bottom line "g,j,p,q,y"
					if (lineText.Contains("g") || lineText.Contains("j") || lineText.Contains("p") || lineText.Contains("q") || lineText.Contains("y")) {
						fh = fh + heightG;
					} else if (lineText.Contains(",") || lineText.Contains(";")) {
						fh = fh + heightComma;
					}
					
					
					
					tf.UpdateText(lineText);
					tf.x = leftMargin.Peek() - width / 4.0f;
					tf.y = halfHeight - fh;
					
					currentPageContainer.AddChild(tf);
					
					//Shift currentY down before we create our next paragraph
					if (fillLine || endLine) {
						// If the line break already forced a new page, the paragraph gap is
						// skipped.
						ShiftCurrentYDown(_defaultLineBreakSize);
						if (CheckForNewPage()) {
							NewPage();
						} else if (endLine) {
							ShiftCurrentYDown(_defaultParagraphBreakSize);
							if (CheckForNewPage()) {
								NewPage();
							}
						}
					} else if (setNewParagraph) {
						if (lineText.EndsWith(Parser.SPACE)) {
							// A trailing space counts only half its width before the next run.
							leftMargin.Push(leftMargin.Peek() + tf.GetPointWidth() - (wsWidth * 0.5f));
						} else {
							leftMargin.Push(leftMargin.Peek() + tf.GetPointWidth());
						}
						// Reverting just above currentY lets this margin last only until the next
						// downward shift, which is the rest of this line.
						leftMarginRevertsAtY.Push(currentY - 0.1f);
						shiftingText = true; //So this word is always accepted, we're shifting left and down...
					}
					//Start a new paragraph
					startNewParagraph = false;
					if (endLine == true) {
						// This moves past the last word. When nextWord was null, the index is
						// already past the end, and the loop still exits.
						currentWordIndex++;
					}
					
				} else {
					//Accept this word and continue parsing!
					currentWordIndex++;
				}
    		}
    	}
    }
    
    protected virtual void BuildPagelet(PageletElement pageletElement) {
    	//If this pagelet has something we can create it with, then do so.
    	//However, if it doesn't specify enough for a Pagelet we can come back right now and do nothing with it.
    	//This means nothing is wrong with the document, but this one element is ignored.
    	if (pageletElement.classname != null) {
    		bool newPagelet = true;
    		FContainerPagelet pagelet = null;
    		// The registry is keyed by name, so a relayout reuses the same pagelet instance and
    		// its state.
    		PageletRegistryEntry prEntry = _pageletRegistry.GetEntry(pageletElement.name);
    		if (prEntry == null) {
    			newPagelet = true;
    			// The type is built by name through reflection. An unknown name or a type that is
    			// not an FContainerPagelet makes this throw.
    			pagelet = (FContainerPagelet)System.Activator.CreateInstance(System.Type.GetType(pageletElement.classname));
    			pagelet.SetName(pageletElement.name); //Set it now, we need it for setting up min/max listener!
    			//Optionally add the parameters...
    			for (int i = 0; i < pageletElement.configParameterNames.Count; i++) {
    				// Names and values are parallel lists matched by index.
    				pagelet.SetConfigParameter(pageletElement.configParameterNames[i], pageletElement.configParameterValues[i]);
    			}
    		} else {
    			newPagelet = false;
    			pagelet = (FContainerPagelet)prEntry.pagelet;
    		}
    		
			float pageletX = 0;
			float pageletY = 0;
    		float pageletWidth = pageletElement.width;
    		if (pageletElement.widthPercent) {
    			pageletWidth = (defaultRightMargin - defaultLeftMargin) * pageletElement.width / 100.0f;
    		}
    		//Use the width to determine the height
    		float pageletHeight = pageletWidth / pagelet.GetAspectRatio();
    		// Scales the pagelet's own width to the space given. For 400 native to 200, the scale
    		// is 0.5.
    		float unitsPerPixel = pageletWidth / pagelet.GetWidth();
    		if (pageletElement.style == ElementStyle.TOP_LEFT) {
    			pageletX = leftMargin.Peek() + (pageletWidth / 2.0f);
    			pageletY = currentY + (pageletHeight / 2.0f);
    			//Adjust the left margin with the inserted image width and padding
    			leftMargin.Push(leftMargin.Peek() + pageletWidth + defaultImagePadding);
    			leftMarginRevertsAtY.Push(currentY + pageletHeight + defaultImagePadding);
    		} else if (pageletElement.style == ElementStyle.TOP_RIGHT) {
    			pageletX = rightMargin.Peek() - (pageletWidth / 2.0f);
    			pageletY = currentY + (pageletHeight / 2.0f);
    			//Adjust the right margin with the inserted image width and padding
    			rightMargin.Push(rightMargin.Peek() - pageletWidth - defaultImagePadding);
    			rightMarginRevertsAtY.Push(currentY + pageletHeight + defaultImagePadding);
    		} else if (pageletElement.style == ElementStyle.CENTRE) {
    			pageletX = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) / 2.0f;
    			pageletY = currentY + (pageletHeight / 2.0f);
    			//Adjust the current Y too
    			ShiftCurrentYDown(pageletHeight + defaultImagePadding);
    		}
    		
    		bool createdPage = true;
    		// Same overflow rule as images. A retried new pagelet was never registered, so the
    		// retry creates a fresh instance and this one is never started.
    		if (CheckForNewPage()) {
    			if (currentPageContainer.GetChildCount() > 0) {
    				createdPage = false;
    				NewPage();
    				//Set the index back so this page is generated on the next page
    				currentElementIndex--;
    			} else {
    				createdPage = true;
    			}
    		}
    		if (createdPage) {
				pagelet.SetName(pageletElement.name);
				pagelet.SetBrowser(this);
				pagelet.x = pageletX - width / 4.0f;
	    		pagelet.y = halfHeight - pageletY;
				pagelet.scale = unitsPerPixel; //Force resize for font purposes
				currentPageContainer.AddChild(pagelet);
				pagelet.SetPageletListener(this);
				// A reused pagelet only has its container and placement updated. Start runs once,
				// on first registration.
				if (!newPagelet) {
					_pageletRegistry.UpdateEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
				} else {
					_pageletRegistry.AddEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
					pagelet.Start();
				}
				// Each layout places pagelets unmaximized.
				pagelet.SetMaximized(false);
    		}
    	}
    }
	
	protected void ShiftCurrentYDown(float distance) {
		currentY += distance;
		// Every downward move re-checks margins, so floats end once passed.
		CheckMargins();
	}
	
	protected void ShiftCurrentYToBottom() {
		// Moves below every pending float, which clears them all.
		ShiftCurrentYDown(GetMaximumY() - currentY);
	}
    
    /// <summary>
    /// The lowest point used so far: currentY or the bottom of any float.
    /// </summary>
    protected float GetMaximumY() {
    	float max = currentY;
    	foreach (float mvay in leftMarginRevertsAtY) {
    		if (mvay > max) {
    			max = mvay;
    		}
    	}
    	foreach (float mvay in rightMarginRevertsAtY) {
    		if (mvay > max) {
    			max = mvay;
    		}
    	}
    	return max;
    }
    
    //Pops out margins no longer used
    protected void CheckMargins() {
    	// Only the top entry is checked, so a deeper float that ended earlier waits until the ones
    	// above it are popped.
    	while (leftMargin.Count > 1 && leftMarginRevertsAtY.Peek() <= currentY) {
    		leftMargin.Pop();
    		leftMarginRevertsAtY.Pop();
    	}
    	while (rightMargin.Count > 1 && rightMarginRevertsAtY.Peek() <= currentY) {
    		rightMargin.Pop();
    		rightMarginRevertsAtY.Pop();
    	}
    }
    
    public override void SetUpPageIndicators() {
    	//First deal with the PREVIOUSLY/NEXT buttons
    	if (pageContainerList.Count == 2) {
			previousPageButton.isVisible = false;
			nextPageButton.isVisible = false;
			for (int i = 0; i < pageIndicatorButtonList.Count; i++) {
				pageIndicatorButtonList[i].RemoveFromContainer();
			}
			pageIndicatorButtonList.Clear();
		} else {
	    	float distToBottom = pageIndicatorAreaHeight;
	    	previousPageButton.x = -(width / 2.0f) + distToBottom;
			previousPageButton.y = -(height / 2.0f) + distToBottom / 2.0f;
			// Button size follows the bottom band height.
			previousPageButton.scale = distToBottom / 256.0f;
			
			nextPageButton.x = (width / 2.0f) - distToBottom;
			nextPageButton.y = -(height / 2.0f) + distToBottom / 2.0f;
			nextPageButton.scale = distToBottom / 256.0f;
		
			//Delete the old array and create a new one if the screen could change scale	    	
	    	for (int i = 0; i < pageIndicatorButtonList.Count; i++) {
	    		pageIndicatorButtonList[i].RemoveFromContainer();
	    	}
	    	pageIndicatorButtonList.Clear();
	    	//Only create 1 indicator per 2 pages (2 pages per indicator!)
	    	int pageIndicatorCount = pageContainerList.Count / 2;
	    	// Room left after three band heights, spread over the gaps between indicators.
	    	float distMax = (width - pageIndicatorAreaHeight * 3.0f) / (pageIndicatorCount - 1);
	    	float buttonStart = 0;
	    	float distToUse = 0;
	    	// Spacing is capped at one band height and centred. For width 1000, band 50 and 5
	    	// indicators, distMax is 212.5, spacing is 50, and start is 400, giving x from -100 to
	    	// 100. Otherwise indicators are squeezed in, starting 1.5 bands from the left.
	    	if (distMax > pageIndicatorAreaHeight) {
	    		distToUse = pageIndicatorAreaHeight;
	    		//Center the buttons, they are all the same distance apart
	    		float totalLength = distToUse * (pageIndicatorCount - 1);
				buttonStart = (width - totalLength) / 2.0f; //amount to start is half the difference (to center)
	    	} else {
	    		distToUse = distMax;
	    	
	    		//Have some padding at first and end and center the buttons before the "next" and "previous" buttons
	    		buttonStart = pageIndicatorAreaHeight * 1.5f;
	    	}
	    	
	    	for (int i = 0; i < pageIndicatorCount; i++) {
	    		Button indicatorButton = CreatePageIndicatorButton();
				indicatorButton.x = -(width / 2.0f) + buttonStart + i * distToUse;
				indicatorButton.y = -(height / 2.0f) + pageIndicatorAreaHeight / 2.0f;
				indicatorButton.scale = distToBottom / 256.0f;
				indicatorButton.SignalRelease += HandleIndicatorButtonSignalRelease;
				pageIndicatorButtonList.Add(indicatorButton);
				pageIndicatorLayer.AddChild(indicatorButton);
			}
			
			//Make sure this page is the hilighted one
			UpdatePageIndicators();
		}
		ShowPageIndicators();
    }
    
    public override void UpdatePageIndicators() {
    	if (pageContainerList.Count == 2) {
			//Nothing to do
		} else {
	    	//Highlight only the current page
			for (int i = 0; i < pageIndicatorButtonList.Count; i++) {
				// Indicator i covers pages 2i and 2i+1.
				SwitchPageIndicatorButton(pageIndicatorButtonList[i], i == currentPageIndex / 2);
			}
		}
		ShowPageIndicators();
    }
    
    public override void ShowPageIndicators() {
    	if (pageContainerList.Count > 2) {
			for (int i = 0; i < pageIndicatorButtonList.Count; i++) {
				pageIndicatorButtonList[i].isVisible = true;
			}
	    	if (currentPageIndex == 0) {
				previousPageButton.isVisible = false;
			} else {
				previousPageButton.isVisible = true;
			}
			// The last spread starts at Count - 2.
			if (currentPageIndex + 2 == pageContainerList.Count) {
				nextPageButton.isVisible = false;
			} else {
				nextPageButton.isVisible = true;
			}
		}
    }
    
    public override void HandleIndicatorButtonSignalRelease(Button button) {
		int index = -1;
		for (int i = 0; i < pageIndicatorButtonList.Count; i++) {
			//Using "==" because we are passing the object itself and want to know if it's the same instance!
			if (button == pageIndicatorButtonList[i]) {
				index = i;
				break;
			}
		}
		if (index != -1) {
			// Indicator index to left page index.
			index = index * 2;
			DisplayPage(index);
		}
    }
}
