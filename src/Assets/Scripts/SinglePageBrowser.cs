using System;
using System.Collections.Generic;

using System.Text;

using UnityEngine;

/// <summary>
/// Lays a parsed document out top to bottom into page containers and shows one page at a time. Text
/// wraps around floated images and pagelets through stacks of margins.
/// </summary>
public class SinglePageBrowser : FContainerBrowser {
	
	protected FSprite _backgroundSprite;
	
	/// <summary>
	/// Each margin stack has a matching RevertsAtY stack holding the y at which that margin is
	/// popped. The two stacks of a side must stay the same length.
	/// </summary>
	protected Stack<float> leftMargin;
	protected Stack<float> rightMargin;
	
	protected Stack<float> leftMarginRevertsAtY;
	protected Stack<float> rightMarginRevertsAtY;
	
	protected float currentY;
	
	protected int currentElementIndex;
	
	protected FContainer currentPageContainer;
	
	public SinglePageBrowser() : this(Style.DEFAULT) {
		//pass
	}
	
	public SinglePageBrowser(Style style) : base(style) {
		leftMargin = new Stack<float>();
		rightMargin = new Stack<float>();
		leftMarginRevertsAtY = new Stack<float>();
		rightMarginRevertsAtY = new Stack<float>();
		pageletsMinMaxDictionary = new Dictionary<int,string>();
	}
	
	public override void UpdateLayout() {
		// Without a size and a document this returns early and leaves any previous layout in
		// place.
		if(width == 0 || height == 0 || _document == null) {
			return;
		}
		
		// Clearing first stops repeated calls from stacking backgrounds and pages.
		ClearLayout();
		
		isPagingLocked = false;
		
		if(_document.rightBackground != null) {
			_backgroundSprite = new FSprite(_document.rightBackground);
			// Each axis is stretched separately to fill the browser, so the aspect ratio is not
			// kept.
			_backgroundSprite.scaleX = width / _backgroundSprite.element.sourceSize.x;
			_backgroundSprite.scaleY = height / _backgroundSprite.element.sourceSize.y;
			backgroundLayer.AddChild(_backgroundSprite);
		}
		
		BuildPages();
		
		// If no page received content, DisplayPage(0) returns false and nothing is shown.
		DisplayPage(0);
		
		SetUpPageIndicators();
	}
	
	public virtual void ClearLayout() {
		backgroundLayer.RemoveAllChildren();
		
		pageLayer.RemoveAllChildren();
		
		_maximizedPageletLayer.RemoveAllChildren();
	}

	public override bool DisplayPage(int pageIndex) {
		if(pageIndex >= pageContainerList.Count) {
			//Error condition!
			return false;
		}
		
		// All pages are detached first, so afterwards pageLayer holds exactly one page.
		for(int i = 0; i < pageContainerList.Count; i++) {
			pageContainerList[i].RemoveFromContainer();
		}
		
		currentPageIndex = pageIndex;
		
		pageLayer.AddChild(pageContainerList[currentPageIndex]);
		
		UpdatePageIndicators();
		
		return true;
	}
	
	public FSprite backgroundSprite {
		get {
			return _backgroundSprite;
		}
	}


	protected virtual void BuildPages() {
		for(int i = 0; i < pageContainerList.Count; i++) {
			pageContainerList[i].RemoveFromContainer();
		}
		pageContainerList.Clear();
		
		currentPageContainer = null;
		// With a null container, NewPage only resets the margins and the cursor.
		NewPage();
		
		// This is a field so BuildImage and BuildPagelet can step it back and retry the element on
		// a fresh page.
		currentElementIndex = 0;
		
		while(currentElementIndex < _document.elementList.Count) {
			if(_document.elementList[currentElementIndex] is Image) {
				BuildImage((Image) _document.elementList[currentElementIndex]);
			}
			
			else if(_document.elementList[currentElementIndex] is Heading1) {
				BuildHeading1((Heading1) _document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Heading2) {
				BuildHeading2((Heading2) _document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Heading3) {
				BuildHeading3((Heading3) _document.elementList[currentElementIndex]);
			}
			
			else if(_document.elementList[currentElementIndex] is Paragraph) {
				BuildParagraph((Paragraph) _document.elementList[currentElementIndex]);
			}

			else if(_document.elementList[currentElementIndex] is Br) {
				ShiftCurrentYDown(_defaultParagraphBreakSize);
			}
			else if(_document.elementList[currentElementIndex] is Cr) {
				ShiftCurrentYToBottom();
			}
			else if(_document.elementList[currentElementIndex] is Pbr) {
				NewPage();
			}
			
			else if(_document.elementList[currentElementIndex] is PageletElement) {
				BuildPagelet((PageletElement) _document.elementList[currentElementIndex]);
			}
			
			currentElementIndex++;
		}
		
		// NewPage adds the earlier pages. The last one is added here only if it holds something.
		if(currentPageContainer.GetChildCount() > 0) {
			pageContainerList.Add(currentPageContainer);
		}
	}
	
	//Returns true if the lowest point used on the page is past the page bottom margin.
	protected bool CheckForNewPage() {
		// Layout y grows downward. This uses the lowest reserved point, including floats hanging
		// below the cursor.
		if(GetMaximumY() > defaultBottomMargin) {
			return true;
		}
		else {
			return false;
		}
	}


	protected virtual void NewPage() {
		// Empty containers are dropped, so consecutive page breaks give no blank pages.
		if(currentPageContainer != null && currentPageContainer.GetChildCount() > 0) {
			pageContainerList.Add(currentPageContainer);
		}
		
		leftMargin.Clear();
		leftMargin.Push(defaultLeftMargin);
		
		rightMargin.Clear();
		rightMargin.Push(defaultRightMargin);
		
		leftMarginRevertsAtY.Clear();
		// The bottom entries are the page defaults. CheckMargins never pops the last entry,
		// whatever its revert value.
		leftMarginRevertsAtY.Push(-1);
		
		rightMarginRevertsAtY.Clear();
		rightMarginRevertsAtY.Push(-1);
		
		currentY = defaultTopMargin;
		
		currentPageContainer = new FContainer();
	}
	
	protected void BuildImage(Image img) {
		if(img.src != null) {
			//Image is likely to be an atlas element so sourceSize may not = size.
			FAtlasElement element = Futile.atlasManager.GetElementWithName(img.src);
			
			float x = 0;
			float y = 0;
			
			//For the sake of images it makes sense to have the width in pixels, but adjusting %'s is easy too.
			float w = img.width;
			if(img.widthPercent) {
				// A percentage is of the full text width, not of the space beside floats: 50% of
				// 600 gives 300.
				w = (defaultRightMargin - defaultLeftMargin) * img.width / 100f;
			}
			// Height keeps the source aspect. A 200x100 element at w 300 gets h 150.
			float h = w * (element.sourceSize.y / element.sourceSize.x);
			
			if(img.style == ElementStyle.TOP_LEFT) {
				x = leftMargin.Peek() + w/2;
				y = currentY + h/2; //Do vertical shift here as it is needed not only for the sprite but for shifting currentY!
				
				// Floats do not move currentY, so text flows beside them until the revert y is
				// passed.
				leftMargin.Push(leftMargin.Peek() + w + defaultImagePadding);
				
				leftMarginRevertsAtY.Push(currentY + h + defaultImagePadding);
			}
			else if(img.style == ElementStyle.TOP_RIGHT) {
				x = rightMargin.Peek() - w/2;
				y = currentY + h/2;
				
				rightMargin.Push(rightMargin.Peek() - w - defaultImagePadding);
				
				rightMarginRevertsAtY.Push(currentY + h + defaultImagePadding);
			}
			else if(img.style == ElementStyle.CENTRE) {
				x = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek())/2;
				y = currentY + h/2; //Do vertical shift here as it is needed not only for the sprite but for shifting currentY!
				
				//No horizontal shift.
				
				ShiftCurrentYDown(h + defaultImagePadding);
			}
			
			bool placedOnCurrentPage = true;
			// The element moves to the next page only if this page already has content. On an
			// empty page it is placed even if too tall, so it cannot be retried forever.
			if(CheckForNewPage()) {
				if(currentPageContainer.GetChildCount() > 0) {
					//Leave image for the next page.
					placedOnCurrentPage = false;
					NewPage();
					
					// The loop's increment cancels this, so the same element is built again after
					// NewPage has reset the margins.
					currentElementIndex--; //Go back to this element (image) and put it on the next page.
				}
				else {
					placedOnCurrentPage = true;
				}
			}
			
			if(placedOnCurrentPage) {
				// x and y hold the element centre, measured from the top left with y down. They
				// are converted to centre origin with y up.
				FSprite imgSprite = new FSprite(img.src);
				
				//No anchors needed - we just work with top-left corners in the x/y co-ord space (as we modify x/y instead of the anchors!).
				imgSprite.x = x - halfWidth;
				imgSprite.y = halfHeight - y;
				
				imgSprite.scale = w / element.sourceSize.x;
				
				currentPageContainer.AddChild(imgSprite);
			}
		}
	}
	
	protected void BuildHeading1(Heading1 h1) {
		//Treat the same for now.  Label scale is managed as HTML is parsed.
		BuildParagraph(h1);
	}
	
	protected void BuildHeading2(Heading2 h2) {
		BuildParagraph(h2);
	}
	
	protected void BuildHeading3(Heading3 h3) {
		BuildParagraph(h3);
	}
	
	/// <summary>
	/// Fills lines greedily, one FLabel per run of words in the same font style. A style change
	/// ends the run and continues the line indented after it.
	/// </summary>
	protected void BuildParagraph(Paragraph p) {
		int wordIndex = 0;
		
		FLabel label = null;
		string labelText = null;
		
		BrowserFontStyle fontStyle = BrowserFontStyle.NORMAL;
		StringBuilder builder = new StringBuilder();
		
		bool isNewPara = true;
		
		float initialLabelHeight = 0;
		float extraDescenderHeightWithG = 0;
		float extraCommaHeight = 0;
		float extraWidthAdded = 0;
		
		bool indentNextLine = false;
		
		while(wordIndex < p.wordList.Count) {
			//This should only be entered before text is added, and after a new line break is added to the wordlist!
			if(isNewPara) {
				Word currentWord = p.wordList[wordIndex];
				
				//Ignore a space at the start of a line.
				if(!indentNextLine && " ".Equals(currentWord.text)) {
					// A leading space is kept right after a style change, where it separates the
					// two runs.
					wordIndex++;
				}
				else {
					//Begin new line.
					isNewPara = false;
					
					builder.Length = 0;
					
					fontStyle = currentWord.font.style;
					label = new FLabel(GetFontName(currentWord.font), string.Empty);
					label.scale = currentWord.scalingFactor * _defaultTextScale;
					
					if(currentWord.color == Word.NO_COLOR_SPECIFIED) {
						label.color = _style.textColor;
					}
					else {
						label.color = currentWord.color;
					}
					
					label.anchorX = 0;
					label.anchorY = 0;
					
					// Measured per line in the first word's font and scale: the width of a space,
					// and the extra height of descenders and commas over a plain "W".
					label.UpdateText("W");
					initialLabelHeight = label.GetPointHeight();
					
					float noSpaceWidth = label.GetPointWidth();
					
					label.UpdateText("W ");
					extraWidthAdded = label.GetPointWidth() - noSpaceWidth;
					
					//Descender height must be added to allow for this case so the 'W' is not cut off: "WWWWWW Wg"!
					label.UpdateText("Wg");
					extraDescenderHeightWithG = label.GetPointHeight() - initialLabelHeight;
					
					label.UpdateText("W,");
					extraCommaHeight = label.GetPointHeight() - initialLabelHeight;
					
					builder.Append(currentWord.text);
					label.UpdateText(builder.ToString());
					
					float lineWidth = rightMargin.Peek() - leftMargin.Peek();
					
					if(label.GetPointWidth() <= lineWidth) {
						//We still have room to add the next Word - move to the 'else' code at the end of this method to handle it!
						labelText = builder.ToString();
						wordIndex++; //This is the same as the 'else' functionality after staying on the line (increments last).
					}
					else {
						if(indentNextLine) {
							//The indented line has no room - move down a line and put the word there.
							ShiftCurrentYDown(_defaultLineBreakSize);
							labelText = builder.ToString(); //Word didn't fit - but it can be dealt with if it's on a new line.
							wordIndex++;
						}
						else {
							//If the first word doesn't fit on the line, it is too big - take it anyway.
							labelText = builder.ToString();
							wordIndex++;
						}
					}
					
					indentNextLine = false;
				}
			}
			
			if(!isNewPara) {
				Word nextWord = null;
				if(wordIndex < p.wordList.Count) {
					nextWord = p.wordList[wordIndex];
				}
				
				bool fontChange = false;
				bool overflow = false;
				bool finishLine = false;
				
				if(nextWord != null) {
					if(nextWord.font.style != fontStyle) {
						fontChange = true;
					}
					else {
						builder.Append(nextWord.text);
						label.UpdateText(builder.ToString());
						
						float lenghtAllowance = rightMargin.Peek() - leftMargin.Peek();
						// On overflow wordIndex is not advanced, so this word starts the next
						// line.
						if(label.GetPointWidth() <= lenghtAllowance) {
							//The word still fits - append it and continue.
							labelText = builder.ToString();
							
							if(wordIndex == p.wordList.Count - 1) {
								//Added the last word!
								finishLine = true;
							}
						}
						else {
							//Overflow!  Append too long - commit to next line - don't increment now!
							overflow = true;
						}
					}
				}
				else {
					//This is the end!
					finishLine = true;
				}
				
				if(fontChange || overflow || finishLine) {
					// The anchor is the bottom edge. Adding the extra descender or comma height
					// keeps the top of a taller label at currentY.
					float labelY = currentY + initialLabelHeight;
					if(labelText.Contains("g") || labelText.Contains("j") || labelText.Contains("p") || labelText.Contains("q") || labelText.Contains("y")) {
						labelY += extraDescenderHeightWithG;
					}
					else if(labelText.Contains(",") || labelText.Contains(";")) {
						labelY += extraCommaHeight;
					}
					
					label.UpdateText(labelText);
					
					label.x = leftMargin.Peek() - halfWidth;
					label.y = halfHeight - labelY;
					currentPageContainer.AddChild(label);
					
					if(overflow || finishLine) {
						// If the line break alone crosses the bottom margin, the paragraph gap is
						// not added on the new page.
						ShiftCurrentYDown(_defaultLineBreakSize);
						
						if(CheckForNewPage()) {
							NewPage();
						}
						else {
							//The paragraph is finished!
							if(finishLine) {
								ShiftCurrentYDown(_defaultParagraphBreakSize);
								
								if(CheckForNewPage()) {
									NewPage();
								}
							}
						}
					}
					else if(fontChange) {
						//Shift along for next bit of line and add stopper for revert to leftMargin.
						
						if(labelText.EndsWith(" ")) {
							//Spaces are given very little room in this font - only leave half of the extra space width.
							leftMargin.Push(leftMargin.Peek() + label.GetPointWidth() - (extraWidthAdded * 0.5f));
						}
						else {
							leftMargin.Push(leftMargin.Peek() + label.GetPointWidth());
						}
						
						// The revert lies just above the cursor, so the next downward shift pops
						// the indent. At cursor 100 it reverts at 99.9.
						leftMarginRevertsAtY.Push(currentY - 0.1f);
						
						indentNextLine = true;
					}
					
					isNewPara = true;
					
					if(finishLine) {
						// Steps past the last word, which was either consumed or absent.
						wordIndex++;
					}
				}
				else {
					//Move onto next word!
					wordIndex++;
				}
			}
		}
	}
	
	protected virtual void BuildPagelet(PageletElement pageletElement) {
		if(pageletElement.classname != null) {
			bool newBrowserContainerPagelet = true;
			
			FContainerPagelet pagelet = null;
			// Instances are found by name, so a pagelet persists across relayouts. Config
			// parameters are applied only when it is first created.
			PageletRegistryEntry pageletEntry = _pageletRegistry.GetEntry(pageletElement.name);
			if(pageletEntry == null) {
				//The pagelet is truly new for this browser instance.
				newBrowserContainerPagelet = false;
				
				// Type.GetType returns null for an unknown name, and CreateInstance then throws.
				pagelet = (FContainerPagelet) Activator.CreateInstance(Type.GetType(pageletElement.classname));
				pagelet.SetName(pageletElement.name);
				
				for(int i = 0; i < pageletElement.configParameterNames.Count; i++) {
					pagelet.SetConfigParameter(pageletElement.configParameterNames[i], pageletElement.configParameterValues[i]);
				}
			}
			else {
				//We know this pagelet already!
				pagelet = (FContainerPagelet) pageletEntry.pagelet;
			}
			
			float x = 0;
			float y = 0;
			
			float w = pageletElement.width;
			if(pageletElement.widthPercent) {
				w = (defaultRightMargin - defaultLeftMargin) * pageletElement.width / 100f;
			}
			// Scale maps the pagelet's natural width to w. A natural width of 200 at w 300 gives
			// 1.5.
			float h = w / pagelet.GetAspectRatio();
			
			float scale = w / pagelet.GetWidth();
			
			if(pageletElement.style == ElementStyle.TOP_LEFT) {
				x = leftMargin.Peek() + w/2;
				y = currentY + h/2; //Do vertical shift here as it is needed not only for the sprite but for shifting currentY!
				
				leftMargin.Push(leftMargin.Peek() + w + defaultImagePadding);
				leftMarginRevertsAtY.Push(currentY + h + defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.TOP_RIGHT) {
				x = rightMargin.Peek() - w/2;
				y = currentY + h/2; //Do vertical shift here as it is needed not only for the sprite but for shifting currentY!
				
				rightMargin.Push(rightMargin.Peek() - w - defaultImagePadding);
				rightMarginRevertsAtY.Push(currentY + h + defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.CENTRE) {
				x = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek())/2;
				y = currentY + h/2; //Do vertical shift here as it is needed not only for the sprite but for shifting currentY!
				
				//No horizontal shift.
				
				ShiftCurrentYDown(h + defaultImagePadding);
			}
			
			bool placedOnCurrentPage = true;
			if(CheckForNewPage()) {
				if(currentPageContainer.GetChildCount() > 0) {
					//Leave pagelet for the next page.
					placedOnCurrentPage = false;
					NewPage();
					
					currentElementIndex--; //Go back to this element (pagelet) and put it on the next page.
				}
				else {
					placedOnCurrentPage = true;
				}
			}
			
			if(placedOnCurrentPage) {
				pagelet.SetName(pageletElement.name);
				pagelet.SetBrowser(this);
				
				pagelet.x = x - halfWidth;
				pagelet.y = halfHeight - y;
				pagelet.scale = scale;
				
				currentPageContainer.AddChild(pagelet);
				
				//Pagelets need to be able to send requests to us!
				pagelet.SetPageletListener(this);
				
				// newBrowserContainerPagelet is false exactly when the instance was just created.
				// Only such pagelets are registered and started; known ones have their entry
				// updated.
				if(!newBrowserContainerPagelet) {
					//This is the only time we add it to the registry - as it should only be there once!
					_pageletRegistry.AddEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
					
					//A new pagelet is started after being added to the container.
					pagelet.Start();
				}
				else {
					//Update the registry - perhaps the pagelet wants to persist between pages!
					_pageletRegistry.UpdateEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
				}
				// Every placement resets the pagelet to not maximized.
				pagelet.SetMaximized(false);
			}
		}
	}

	protected void ShiftCurrentYDown(float distance) {
		currentY += distance;
		
		CheckMargins(); //Well y'see, if the cursor moves - then we may not overflow, and vice-versa!
	}
	
	protected void ShiftCurrentYToBottom() {
		// Moves below every pending float on both sides, so CheckMargins pops them all.
		ShiftCurrentYDown(GetMaximumY() - currentY);
	}
	
	protected float GetMaximumY() {
		float maxY = currentY;
		
		foreach(float endMarginY in leftMarginRevertsAtY) {
			if(endMarginY > maxY) {
				maxY = endMarginY;
			}
		}
		foreach(float endMarginY in rightMarginRevertsAtY) {
			if(endMarginY > maxY) {
				maxY = endMarginY;
			}
		}
		
		return maxY;
	}
	
	protected void CheckMargins() {
		//Constrain to at least having the default margins in the stacks!
		while(leftMargin.Count > 1 && leftMarginRevertsAtY.Peek() <= currentY) {
			leftMargin.Pop();
			leftMarginRevertsAtY.Pop();
		}
		while(rightMargin.Count > 1 && rightMarginRevertsAtY.Peek() <= currentY) {
			rightMargin.Pop();
			rightMarginRevertsAtY.Pop();
		}
	}
}
