using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base class for all container-based browsers. 
/// </summary>
public abstract class FContainerBrowser : FContainer, FSingleTouchableInterface, Browser, PageletListener, Stylable {

	protected Style _style;

	protected float width;
	protected float height;
	protected float halfWidth;
	protected float halfHeight;
	protected float quarterWidth;
	protected Rect rect;
	protected float _defaultTextScale;
	protected float _defaultLineBreakSize;
	protected float _defaultParagraphBreakSize;
	/// <summary>
	/// Left and top are widths from the edge. Right and bottom are far-edge coordinates (see
	/// SetSize).
	/// </summary>
	protected float defaultLeftMargin;
	protected float defaultTopMargin;
	protected float defaultRightMargin;
	protected float defaultBottomMargin;
	protected float defaultImagePadding;

	protected BrowserDocument _document;
	protected PageletRegistry _pageletRegistry;
	
	protected int currentPageIndex;
	protected bool _isPagingLocked;
    
	protected List<FContainer> pageContainerList;
    
	protected FContainer backgroundLayer;
	protected FContainer pageLayer;
	protected FContainer pageIndicatorLayer;
	protected FContainer _maximizedPageletLayer;

    // This controls the area at the bottom of the browser where the page indicators and nav buttons are
    // laid out. Below that is a margin.
	protected float pageIndicatorAreaHeight;
	
	protected Button previousPageButton;
	protected Button nextPageButton;
	
	protected List<Button> pageIndicatorButtonList;

    protected bool _isTapPagingEnabled;
    protected bool _isSwipePagingEnabled;

    protected bool gestureInProgress;
    protected Vector2 gestureInitialTouchPosition;
    protected bool gestureForNextPage;

    protected FContainerPagelet _maximizedPagelet;

    /// <summary>
    /// Incremented before each min/max tween, so ids start at 2.
    /// </summary>
    protected int pageletMinMaxId = 1;
    /// <summary>
    /// Maps a tween id to its pagelet name until the tween's completion handler runs. Minimize
    /// completions always remove their entry.
    /// </summary>
    protected Dictionary<int, string> pageletsMinMaxDictionary;

	/// <summary>
	/// Lays out the current content of the browser.
	/// </summary>
	public abstract void UpdateLayout();
		
	public FContainerBrowser() : this(Style.DEFAULT) {
	}
	
	/// <summary>
	/// SetStyle must come first. It runs FontUpdated, which reads _style to set the text scale and
	/// break sizes.
	/// </summary>
	public FContainerBrowser(Style style) : base() {
		SetStyle(style);
		_pageletRegistry = new PageletRegistry();
		this.pageContainerList = new List<FContainer>();
		this.currentPageIndex = 0;
		this.pageletsMinMaxDictionary = new Dictionary<int, string>();
		
		// The layers are added in drawing order, so the maximized pagelet layer is drawn above the
		// pages and indicators.
		this.backgroundLayer = new FContainer();
		this.AddChild(backgroundLayer);
		this.pageLayer = new FContainer();
		this.AddChild(pageLayer);
		this.pageIndicatorLayer = new FContainer();
		this.AddChild(pageIndicatorLayer);
        _maximizedPageletLayer = new FContainer();
        this.AddChild(_maximizedPageletLayer);
		
		// This needs pageIndicatorLayer and _style to exist, because the buttons are added to that
		// layer and coloured from the style.
		CreateNextPreviousPageButtons();
		
		this.pageIndicatorButtonList = new List<Button>();
		
        isTapPagingEnabled = true;
        isSwipePagingEnabled = true;
	}
	
	public override void HandleAddedToStage() {
		base.HandleAddedToStage();
		// The browser is a touch target only while on stage. Removal stops the manager from
		// calling a detached browser.
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage() {
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	/// <summary>
	/// Sets the style of the browser.
	/// </summary>
	public virtual void SetStyle(Style style) {
		this._style = style;
		this.FontUpdated();
	}

    public virtual void FontUpdated() {
        this._defaultTextScale = this._style.defaultBrowserTextScale;
        
        // Calculate default line and paragraph size based on the font and the text size scale.
        FLabel txtCalc = new FLabel(GetFontName(new BrowserFont(_style.defaultBrowserFontBasename, BrowserFontStyle.NORMAL)), "Ty");
        txtCalc.scale = this._defaultTextScale;
        // Line spacing is 1.2 times the sample label's height. A 40-point label gives 48.
        // Paragraph breaks use the same size.
        this._defaultLineBreakSize = txtCalc.GetPointHeight() * 1.2f;
        this._defaultParagraphBreakSize = this._defaultLineBreakSize;
    }

    public bool isTapPagingEnabled {
        get { return _isTapPagingEnabled; }
        set { _isTapPagingEnabled = value; }
    }

    public bool isSwipePagingEnabled {
        get { return _isSwipePagingEnabled; }
        set { _isSwipePagingEnabled = value; }
    }

	/// <summary>
	/// Set while a pagelet is maximized. NextPage, PreviousPage, Home and gesture starts check it.
	/// </summary>
	public bool isPagingLocked {
		get { return _isPagingLocked; }
		set { _isPagingLocked = value; }
	}
	
	public PageletRegistry pageletRegistry {
		get { return _pageletRegistry; }
		set { _pageletRegistry = value; }
	}

    /// <summary>
    /// Set only by RequestMaximize. Cleared by RequestMinimize and
    /// ImmediatelyMinimizeAnyMaximizedPagelet.
    /// </summary>
    public FContainerPagelet maximizedPagelet {
        get { return _maximizedPagelet; }
    }

	/// <summary>
	/// This is a shortcut method equivalent to calling <code>SetDefaultFont(String defaultFontName, float defaultTextScale, Color defaultTextColor)</code>
	/// with a text factor of 1 and a text color of black.
	/// </summary>
	/// <param name="defaultFontName">The name of the font that the browser will use by default to render text.</param>
	public virtual void SetDefaultFont(string defaultFontName) {
		this.SetDefaultFont(defaultFontName, 1.0f, Color.black);
	}
	
	/// <summary>
	/// This method can be used to set the default font along with the default magnification (i.e. modifier to the font size) and default text color.
	/// </summary>
	/// <param name="defaultFontName">The name of the font that the browser will use by default to render text.</param>
	/// <param name="defaultTextScale">The modifier to the size of text rendered by the browser. A value of 1 means no size modification. A value of 0.5 means half the size.</param>
	/// <param name="defaultTextColor">A Color object defining the default text color.</param>
	public virtual void SetDefaultFont(string defaultFontName, float defaultTextScale, Color defaultTextColor) {
	}
	
	/// <summary>
	/// Sets the Markup content for this browser instance.
	/// </summary>
	/// <param name="markupContent">A String containing the markup content.</param>
	/// <param name="updateLayout">True if the browser should call UpdateLayout() immediately after this method.</param>
	public virtual void SetContent(string markupContent, bool updateLayout = false) {
		this.SetContent(Parser.ParseElements(markupContent, _style.defaultBrowserFontBasename), updateLayout);
	}
	
	/// <summary>
	/// Sets the browser content to a pre-processed instance of BrowserDocument.
	/// </summary>
	/// <param name="document">A BrowserDocument object created by a call to Parser.ParseElements().</param>
	/// <param name="updateLayout">True if the browser should call UpdateLayout() immediately after this method.</param>
	public virtual void SetContent(BrowserDocument document, bool updateLayout = false) {
		// The layout is not redone unless updateLayout is true or UpdateLayout is called later.
		this._document = document;
		if (updateLayout) {
            UpdateLayout();
        }
	}

	/// <summary>
	/// This method loads and parses a text file and populates the browser instance accordingly. The text file can be loaded from
	/// any of the supported storages (e.g. Resources, StreamingAssets, PersistentData).
	/// </summary>
	/// <param name="textAssetResourceId">
	/// The id of the TextAsset to load. This is the path of the text file passed to the Resources.Load method to get an instance of the file back.
	/// Check Resources.Load() documentation for information about where this file should be.
	/// </param>
	/// <param name="updateLayout">True if the browser should call UpdateLayout() immediately after this method.</param>
	public virtual void SetContentFromTextAsset(string textAssetResourceId, bool updateLayout = false) {
		// Resources.Load returns null for an unknown id, so asset.text then throws.
		TextAsset asset = (TextAsset) Resources.Load(textAssetResourceId);
		this.SetContent(asset.text, updateLayout);
	}

    /// <summary>
    /// Sets the size of this browser.
    /// 
    /// Font size and image sizes are adjusted accordingly. For instance, a markup line saying to insert an image with a width of
    /// 0.5 will result in an image with a width equal to 50% of the width of the browser. This means that normally, a width and
    /// height of 1024 units should be used in order to have similar resulting images whether they were rendered on an iPad 2 or an
    /// iPhone 4/4S for instance.
    /// 
    /// This method has the same effect as calling SetSize(float width, float height, float marginFraction) with a marginFraction of 0.05.
    /// </summary>
    /// <param name="width">The new width of this browser instance</param>
    /// <param name="height">The new height of this browser instance</param>
	public virtual void SetSize(float width, float height) {
		this.SetSize(width, height, 0.05f);
	}
	
	/// <summary>
	/// Sets the size of this browser. Available space for this browser is determined by the value of marginFraction.
	/// 
	/// For instance, if width and height are 1024 and the margin fraction is 0.05, the area covered by the browser will have
	/// a size of 972 x 972 (a margin of 26 units on top, right, bottom and left sides) with its registration point in the center.
	/// 
	/// Font size and image sizes are adjusted accordingly. For instance, a markup line saying to insert an image with a width of
	/// 0.5 will result in an image with a width equal to 50% of the width of the browser. This means that normally, a width and
	/// height of 1024 units should be used in order to have similar resulting images whether they were rendered on an iPad 2 or an
	/// iPhone 4S for instance.
	/// </summary>
	/// <param name="width">The new width of this browser instance</param>
	/// <param name="height">The new height of this browser instance</param>
	/// <param name="marginFraction">The fraction of the available space to be used for the margin. E.g. a value of 0.05 means a margin of 5%.</param>
	public virtual void SetSize(float width, float height, float marginFraction) {
		// The bottom margin is doubled to leave room for the page indicators, so 0.05 gives 0.1 at
		// the bottom.
		this.SetSize(width, height, marginFraction, marginFraction, marginFraction, marginFraction * 2.0f);
	}
	
	/// <summary>
	/// Sets the size of this browser. Margins for left, top, right and bottom need to be explicitly specified as fraction of the available space.
	/// 
	/// For instance, if width and height are 1024, and the left, top, right and bottom margin fractions are 0.1, 0.05, 0.1 and 0.05 respectively,
	/// the area covered by the browser will have a size of 922 x 972 (a margin of 51 units on top and bottom sides and a margin of 102 on left and right sides)
	/// with its registration point in the center.
	/// 
	/// Font size and image sizes are adjusted accordingly. For instance, a markup line saying to insert an image with a width of
	/// 0.5 will result in an image with a width equal to 50% of the width of the browser. This means that normally, a width and
	/// height of 1024 units should be used in order to have similar resulting images whether they were rendered on an iPad 2 or an
	/// iPhone 4S for instance.
	/// </summary>
	/// <param name="width">The new width of this browser instance</param>
	/// <param name="height">The new height of this browser instance</param>
	/// <param name="leftMarginFraction">The fraction of the available width space to be used for the left and right margin. A value of 0.1 would
	/// leave 5% of extra space at the left and 5% of extra space at the right, or 5% of the total width in space.</param>
	/// <param name="topMarginFraction">The fraction of the available height space to be used for the top and bottom margin. A value of 0.1 would
	/// leave 5% of extra space at the top and 5% of extra space at the bottom, or 5% of the total height in space.</param>
	/// <param name="rightMarginFraction">The fraction of the available width space to be used for the left and right margin. A value of 0.1 would
	/// leave 5% of extra space at the left and 5% of extra space at the right, or 5% of the total width in space.</param>
	/// <param name="bottomMarginFraction">The fraction of the available height space to be used for the top and bottom margin. A value of 0.1 would
	/// leave 5% of extra space at the top and 5% of extra space at the bottom, or 5% of the total height in space.</param>
	public virtual void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction) {
		this.width = width;
		this.height = height;
		
		this.halfWidth = width * 0.5f;
		this.halfHeight = height * 0.5f;
		this.quarterWidth = width * 0.25f;
		
		this.rect = new Rect(-width*0.5f, -height*0.5f, width, height);
		
        // In portrait, margins are based on twice the width, so they grow with the width rather
        // than the height. For 768 x 1024 with a fraction of 0.05, the base is 1536 and the left
        // margin is 76.8.
        float baseDimensionForCalculations = width;
        if (height > width) {
            baseDimensionForCalculations = 2.0f * width;    
        }
		defaultLeftMargin = baseDimensionForCalculations * leftMarginFraction;
		defaultTopMargin = baseDimensionForCalculations * topMarginFraction;
		// Right and bottom "margins" are far-edge coordinates measured from the left and top, not
		// widths. For 1024 x 1024 with 0.05 and 0.1, right is 972.8 and bottom is 921.6.
		defaultRightMargin = width - baseDimensionForCalculations * rightMarginFraction;
		defaultBottomMargin = height - baseDimensionForCalculations * bottomMarginFraction;
		
		// Image padding is 2% of the width, 20.48 for a width of 1024.
		defaultImagePadding = width * 0.02f;
		
		// The indicator strip is exactly the bottom margin band, 102.4 for 1024 x 1024 with a
		// bottom fraction of 0.1.
		pageIndicatorAreaHeight = baseDimensionForCalculations * bottomMarginFraction;
	}



    #region Pagelet Handling Methods

	/// <summary>
	/// Suspends all Pagelet instances managed by this browser. If implemented correctly, pagelet instances should deactivate any animated and/or 
	/// computationally expensive behaviors.
	/// </summary>
	public virtual void SuspendPagelets() {
		this._pageletRegistry.SuspendAll();
	}

	/// <summary>
	/// Resumes activity from all Pagelet instances managed by this browser (if previously suspended). 
	/// </summary>
	public virtual void ResumePagelets() {
		this._pageletRegistry.ResumeAll();
	}
	
	#endregion


    #region Page Indicator and Nav Buttons Helper Methods
    
    /// <summary>
	/// Sets up the "visibility" (via alpha property), position and rotation of all page indicator and navigation buttons.
	/// </summary>
	public virtual void SetUpPageIndicators() {
		// A single page gets no indicators and no arrows.
		if (this.pageContainerList.Count == 1) {
			this.previousPageButton.isVisible = false;
			this.nextPageButton.isVisible = false;
			
			for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
				this.pageIndicatorButtonList[i].RemoveFromContainer();
			}
			this.pageIndicatorButtonList.Clear();

			return;
		}
		
		float spaceForButtons = this.pageIndicatorAreaHeight;
		
		//Set up previous and next buttons
		this.previousPageButton.x = -(this.width * 0.5f) + spaceForButtons * 0.5f;
		this.previousPageButton.y = -(this.height * 0.5f) + spaceForButtons * 0.5f;
		// The scale is the strip height over 256. A strip of 102.4 gives 0.4.
		this.previousPageButton.scale = spaceForButtons/256;
		this.nextPageButton.x = (this.width * 0.5f) - spaceForButtons * 0.5f;
		this.nextPageButton.y = -(this.height * 0.5f) + spaceForButtons * 0.5f;
		this.nextPageButton.scale = spaceForButtons/256;

		//Remove prev page buttons and empty the page indicator buttons list
		for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
			this.pageIndicatorButtonList[i].RemoveFromContainer();
		}
		this.pageIndicatorButtonList.Clear();

		// Add the page indicator buttons and position them at the proper intervals.
		// Ideally, this is a set distance of spaceForButtons X and Y space from the center of the nav indicator button.
		// But if there are too many page indicator buttons and that distance would be too big, we use a calculation so
		// they are equally distributed from the center of the previous page to the center of the next page nav buttons.
		float availableSpaceForIndicators = this.width - spaceForButtons * 2;
		// A page count of 1 returned above, so this never divides by zero. With no pages the
		// divisor is -1 and the loop below adds nothing.
		float idealSpaceBetweenPageIndicatorButtons = availableSpaceForIndicators / (pageContainerList.Count - 1);
		
		float startingXIndicatorPosition;

		if (idealSpaceBetweenPageIndicatorButtons > spaceForButtons * 0.5f) {
			idealSpaceBetweenPageIndicatorButtons = spaceForButtons * 0.5f;
			float xSpaceForButtons = idealSpaceBetweenPageIndicatorButtons * (pageContainerList.Count - 1);
			startingXIndicatorPosition = (this.width - xSpaceForButtons) * 0.5f;
		} else {
			startingXIndicatorPosition = spaceForButtons;
		}
		
		// Now add and position the page indicators
		for (int i = 0 ; i < pageContainerList.Count ; i++) {
			Button indicatorButton = CreatePageIndicatorButton();
			indicatorButton.x = -(this.width * 0.5f) + startingXIndicatorPosition + i * idealSpaceBetweenPageIndicatorButtons; 
			indicatorButton.y = -(this.height * 0.5f) + this.pageIndicatorAreaHeight * 0.5f;
			indicatorButton.scale = spaceForButtons/256;
			// Tapping any indicator goes through HandleIndicatorButtonSignalRelease, which finds
			// the page by the button's position in the list.
			indicatorButton.SignalRelease += HandleIndicatorButtonSignalRelease;
			this.pageIndicatorButtonList.Add(indicatorButton);
			this.pageIndicatorLayer.AddChild(indicatorButton);
		}
		
		// After a rebuild, the current page is highlighted and visibility is restored.
		UpdatePageIndicators();
	}

	/// <summary>
	/// Updates the color of the page indicators (radio buttons), so the selected page indicator is a different color.
	/// </summary>
	public virtual void UpdatePageIndicators() {
		if (this.pageContainerList.Count == 1) {
			return;	
		}
		
		for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
			// List order must match page order, because the highlight is chosen by index.
			SwitchPageIndicatorButton(this.pageIndicatorButtonList[i], i == currentPageIndex);
		}

        // Buttons may need to be shown again after maximizing & minimizing a pagelet.
        ShowPageIndicators();
	}

	/// <summary>
	/// Hides (set visible attribute to false) all page indicators and next/prev page navigation buttons. Will do nothing if there is only 1 page in the browser.
	/// </summary>
	public virtual void HidePageIndicators() {
		// Everything present is hidden regardless of page count. ShowPageIndicators later works
		// out arrow visibility again from currentPageIndex.
		for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
			this.pageIndicatorButtonList[i].isVisible = false;
		}
		
		this.previousPageButton.isVisible = false;
		this.nextPageButton.isVisible = false;
	}
	
	/// <summary>
	/// Shows (set visible attribute to true) all page indicators and next/prev page navigation buttons if necessary (i.e. if there's more than one page in the browser). 
	/// </summary>
	public virtual void ShowPageIndicators() {
		if (this.pageContainerList.Count > 1) {
			for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
				this.pageIndicatorButtonList[i].isVisible = true;
			}
			// There is no previous arrow on the first page and no next arrow on the last.
			if (currentPageIndex == 0) {
				this.previousPageButton.isVisible = false;
			} else {
				this.previousPageButton.isVisible = true;
			}
			if (currentPageIndex == this.pageContainerList.Count - 1) {
				this.nextPageButton.isVisible = false;
			} else {
				this.nextPageButton.isVisible = true;
			}
		}
	}

	/// <summary>
	/// Creates a instance of the indicator buttons
	/// </summary>
	protected virtual Button CreatePageIndicatorButton() {
		return new ChangeColorButton("radio_button", this._style.color, this._style.pressedColor);
	}

	/// <summary>
	/// Switches between page indicator button "off" and "on" states. 
	/// </summary>
	/// <param name="button">The FButton instance.</param>
	/// <param name="on">A boolean indicating whether the button should be switched to the "on" position.</param>
	protected virtual void SwitchPageIndicatorButton(Button button, bool on) {
		if (on) {
			// These names must exist as elements in the loaded atlas.
			button.backgroundSprite.SetElementByName("radio_button_selected");
		} else {
			button.backgroundSprite.SetElementByName("radio_button");
		}
	}

    #endregion


    #region Navigation Methods

	/// <summary>
	/// Displays the next page if possible or no-op if we are already at the last page.
	/// </summary>
	public virtual void NextPage() {
		// Nothing happens at the last page or while paging is locked. DisplayPage itself does not
		// check the lock.
		if ((this.currentPageIndex < this.pageContainerList.Count - 1) && (!isPagingLocked)) {
			this.DisplayPage(this.currentPageIndex + 1);
		}
	}

	/// <summary>
	/// Displays the previous page if possible or no-op if we are already at the first page.
	/// </summary>
	public virtual void PreviousPage() {
		if ((this.currentPageIndex > 0) && (!isPagingLocked)) {
			this.DisplayPage(this.currentPageIndex - 1);
		}
	}

	/// <summary>
	/// Displays the first page of the browser. If pasing is locked, this method will do nothing. 
	/// </summary>
	public virtual void Home() {
		// DisplayPage(0) is called even when page 0 is already shown.
		if (!isPagingLocked) {
			this.DisplayPage(0);
		}
	}

	/// <summary>
	/// Displays the page with the specified index, passed as parameter. Returns true if navigation is successful, false otherwise.
	/// </summary>
	/// <param name="pageIndex">The index of the page to be displayed (0 is the first page).</param>
	/// <returns>True if the page was displayed successfully, false otherwise.</returns>
	public abstract bool DisplayPage(int pageIndex);

	/// <summary>
	/// Places and resizes the page navigation buttons base on the current size of the browser.
	/// </summary>
	protected virtual void CreateNextPreviousPageButtons() {
		this.previousPageButton = new ChangeColorButton("arrow_left", this._style.color, this._style.pressedColor);
		// The arrows start hidden. ShowPageIndicators decides when they appear.
		this.previousPageButton.isVisible = false;
		this.previousPageButton.SignalRelease += HandlePreviousPageButtonSignalRelease;
		this.pageIndicatorLayer.AddChild(this.previousPageButton);

		this.nextPageButton = new ChangeColorButton("arrow_right", this._style.color, this._style.pressedColor);
		this.nextPageButton.isVisible = false;
		this.nextPageButton.SignalRelease += HandleNextPageButtonSignalRelease;
		this.pageIndicatorLayer.AddChild(this.nextPageButton);
	}

	/// <summary>
	/// Event handler for next page button.
	/// </summary>
	/// <param name="button">The source button.</param>
	protected virtual void HandleNextPageButtonSignalRelease(Button button) {
		this.NextPage();
	}

	/// <summary>
	/// Event handler for previous page button.
	/// </summary>
	/// <param name="button">The source button.</param>
	protected virtual void HandlePreviousPageButtonSignalRelease(Button button) {
		this.PreviousPage();
	}

	/// <summary>
	/// Event handler for page indicator buttons.
	/// </summary>
	/// <param name="button">The source button.</param>
	public virtual void HandleIndicatorButtonSignalRelease(Button button) {
		// The index stays -1 for a button no longer in the list. Tapping the current page's
		// indicator does nothing.
		int index = -1;
		for (int i = 0 ; i < this.pageIndicatorButtonList.Count ; i++) {
			if (button == this.pageIndicatorButtonList[i]) {
				index = i;
				break;
			}
		}
		if ((index != -1) && (index != this.currentPageIndex)) {
			this.DisplayPage(index);
		}
	}

    #endregion


    #region Font Name Helper Methods

	/// <summary>
	/// Convenient method that will receive a instance of browser font and returns the name of the actual font name that should
	/// be used to render text in the browser.
	/// </summary>
	/// <param name="browserFont">A BrowserFont instance containing the name basename and font style information</param>
	/// <returns></returns>
	public virtual string GetFontName(BrowserFont browserFont) {
		// Returns null for any style other than the four below. A name of "serif" with BOLD gives
		// "serif_bold".
		string name = null;
		
		if (browserFont.style == BrowserFontStyle.NORMAL) {
			name = browserFont.name + "_normal";
		}
		else if (browserFont.style == BrowserFontStyle.BOLD) {
			name = browserFont.name + "_bold";
		}
		else if (browserFont.style == BrowserFontStyle.ITALIC) {
			name = browserFont.name + "_italic";
		}
		else if (browserFont.style == BrowserFontStyle.BOLDITALIC) {
			name = browserFont.name + "_bolditalic";
		}
		
		return name;
	}

    #endregion


    #region Maximizing/Minimizing Pagelets

    /// <summary>
    /// Called by the Pagelet to request to be maximized. May be declined by the browser.
    /// </summary>
    /// <param name="pagelet">The pagelet requesting to be maximized.</param>
    public virtual void RequestMaximize(Pagelet pagelet) {
        // A pagelet that is already maximized is tweened home first, and its field is overwritten
        // below.
        if (_maximizedPagelet != null) {
            this.MinimizePagelet(_maximizedPagelet);
        }

        // Scale the pagelet to be maximized by until it fills either horizontal or vertical axis entirely. Then
        // figure out what the scale and final position should be.
        float pageletScaleWhenMax = 1;
        // The pagelet fills the screen's width if the height implied by the aspect ratio fits.
        // Otherwise it fills the height. With a 1024 x 768 screen and a ratio of 2, 1024 / 2 = 512
        // fits within 768, so the scale is 1024 / GetWidth().
        float pageletHeightAtScaleRatio = Futile.screen.height * pagelet.GetAspectRatio();
        float pageletWidthAtScaleRatio = Futile.screen.width / pagelet.GetAspectRatio();
        if (pageletWidthAtScaleRatio <= Futile.screen.height) {
            pageletScaleWhenMax = Futile.screen.width / pagelet.GetWidth();
        } else if (pageletHeightAtScaleRatio <= Futile.screen.width) {
            pageletScaleWhenMax = Futile.screen.height / pagelet.GetHeight();
        } else {
            // Something just went pearshaped...
            return;
        }

        // Throws InvalidCastException unless the pagelet is an FContainerPagelet.
        FContainerPagelet localPagelet = (FContainerPagelet) pagelet;
        Vector2 globalPos = localPagelet.LocalToGlobal(Vector2.zero);
        Vector2 newPos = _maximizedPageletLayer.GlobalToLocal(Vector2.zero);
        // The position is set before reparenting. The tween then runs from here to 0,0, the origin
        // of the maximized layer.
        localPagelet.x = globalPos.x - newPos.x;
        localPagelet.y = globalPos.y - newPos.y;
        
        localPagelet.RemoveFromContainer();
        _maximizedPageletLayer.AddChild(localPagelet);

        GoTweenConfig pageletMaximizeConfig = new GoTweenConfig();
        pageletMaximizeConfig.setDelay(0f);
        // GoKit finds these properties by name, so the strings must match the node's x, y and
        // scale. false makes the end values absolute.
        pageletMaximizeConfig.floatProp("x", 0, false);
        pageletMaximizeConfig.floatProp("y", 0, false);
        pageletMaximizeConfig.floatProp("scale", pageletScaleWhenMax, false);
        pageletMaximizeConfig.setEaseType(GoEaseType.QuadOut);
        pageletMaximizeConfig.onComplete(PageletMaximizeOnComplete);
        
        GoTween pageletMaximizeAnimation = Go.to(localPagelet, 0.25f, pageletMaximizeConfig);
        // The id is incremented before use, so every min/max tween gets a fresh key. Starting at
        // 1, the first tween id is 2, and Dictionary.Add would throw on a reused key.
        pageletMinMaxId++;
        pageletMaximizeAnimation.id = pageletMinMaxId;
        // The name is stored rather than the object. The completion handlers resolve it through
        // the registry and skip names that are no longer registered.
        pageletsMinMaxDictionary.Add(pageletMinMaxId, localPagelet.GetName());

        // Indicators stay hidden and paging stays locked until RequestMinimize or
        // ImmediatelyMinimizeAnyMaximizedPagelet undoes this.
        HidePageIndicators();
        isPagingLocked = true;

        _maximizedPagelet = localPagelet;
    } 

    /// <summary>
    /// Request the browser to minimize a pagelet 
    /// </summary>
    /// <param name="pagelet">The pagelet to be minimized.</param>
    public virtual void RequestMinimize(Pagelet pagelet) {
        // Indicators return and paging unlocks at once, while the minimize tween is still running.
        // This also happens when the pagelet is not registered and no tween starts.
        MinimizePagelet(pagelet);
        this.ShowPageIndicators();
        this.isPagingLocked = false;

        _maximizedPagelet = null;
    }
    
    /// <summary>
    /// Will immediately move the current maximized pagelet's container back into place.
    /// </summary>
    public void ImmediatelyMinimizeAnyMaximizedPagelet() {
        // Position and scale are set directly, with no tween and no reparenting. SetMaximized is
        // not called here.
        if (_maximizedPagelet != null) {
            PageletRegistryEntry entry = pageletRegistry.GetEntry(_maximizedPagelet.GetName());
            
            if (entry != null) {
                FContainerPagelet containerPagelet = (FContainerPagelet) _maximizedPagelet;
                Vector2 globalPos = containerPagelet.LocalToGlobal(Vector2.zero);
                Vector2 oldPos = entry.homeContainer.GlobalToLocal(Vector2.zero);
                
                _maximizedPagelet.x = entry.x + (globalPos.x - oldPos.x);
                _maximizedPagelet.y = entry.y + (globalPos.y - oldPos.y);
                _maximizedPagelet.scale = entry.scale;
            }
            this.ShowPageIndicators();
            this.isPagingLocked = false;
            _maximizedPagelet = null;
        }
    }

    protected void MinimizePagelet(Pagelet pagelet) {
        // An unregistered pagelet is left where it is.
        PageletRegistryEntry entry = pageletRegistry.GetEntry(pagelet.GetName());
        
        if (entry != null) {
            FContainerPagelet containerPagelet = (FContainerPagelet) pagelet;
            
            Vector2 globalPos = containerPagelet.LocalToGlobal(Vector2.zero);
            Vector2 oldPos = entry.homeContainer.GlobalToLocal(Vector2.zero);
                       
            GoTweenConfig pageletMinimizeConfig = new GoTweenConfig();
            pageletMinimizeConfig.setDelay(0f);
            // The tween only has to look right until completion. PageletMinimizeOnComplete then
            // reparents the pagelet and sets it to the entry's x and y.
            pageletMinimizeConfig.floatProp("x", entry.x + (globalPos.x - oldPos.x), false);
            pageletMinimizeConfig.floatProp("y", entry.y + (globalPos.y - oldPos.y), false);
            pageletMinimizeConfig.floatProp("scale", entry.scale, false);
            pageletMinimizeConfig.setEaseType(GoEaseType.QuadIn);
            pageletMinimizeConfig.onComplete(PageletMinimizeOnComplete);
            
            GoTween pageletMinimizeAnimation = Go.to(containerPagelet, 0.25f, pageletMinimizeConfig);
            pageletMinMaxId++;
            pageletMinimizeAnimation.id = pageletMinMaxId;
            pageletsMinMaxDictionary.Add(pageletMinMaxId, containerPagelet.GetName());
        }
    }
    
    protected void PageletMaximizeOnComplete(AbstractGoTween tween) {
        string pageletName = null;
        // TryGetValue leaves the name null for an unknown id, so the lookup is skipped.
        pageletsMinMaxDictionary.TryGetValue(tween.id, out pageletName);
        if (pageletName != null) {
            PageletRegistryEntry pageletEntry = pageletRegistry.GetEntry(pageletName);
            if (pageletEntry != null) {
                // Set a "maximized" attribute so the pagelet knows to be enabled
                pageletEntry.pagelet.SetMaximized(true);
            }
        }
    }

    /// <summary>
    /// The id entry is removed whether or not the lookup succeeds. SetMaximized(false) runs before
    /// the pagelet moves back to its home container.
    /// </summary>
    protected void PageletMinimizeOnComplete(AbstractGoTween tween) {
        string pageletName = null;
        pageletsMinMaxDictionary.TryGetValue(tween.id, out pageletName);
        if (pageletName != null) {
            PageletRegistryEntry pageletEntry = pageletRegistry.GetEntry(pageletName);
            if (pageletEntry != null) {
                FContainerPagelet localPagelet = (FContainerPagelet) pageletEntry.pagelet;
                
                localPagelet.SetMaximized(false);

                localPagelet.RemoveFromContainer();
                localPagelet.x = pageletEntry.x;
                localPagelet.y = pageletEntry.y;
                pageletEntry.homeContainer.AddChild(localPagelet);
            } else {
                // When the name is no longer registered, the whole maximized layer is emptied
                // instead.
                _maximizedPageletLayer.RemoveAllChildren();
            }
            
        }
        pageletsMinMaxDictionary.Remove(tween.id);
    }

    #endregion


    #region Touch Handling Methods

    /// <summary>
	/// Handles touch beginning over this browser instance, via the Touch Manager instance.
	/// 
	/// The interactivity and behavior of buttons and other such elements are handled by their own
	/// oywn event listeners (e.g. the way Futile works). The default genericated touch handling
	/// deals with navigating between pages by detecting taps and swipes, and ensures no currentl playing 
	/// Pagelets ever get caught in a bad state.
	/// </summary>
	/// <param name="touch">The instance of the FTouch currently being processed.</param>
	/// <returns>Whether the touch was handled by this instance or not.</returns>
	public virtual bool HandleSingleTouchBegan (FTouch touch) {
        // Touches are ignored while the browser is hidden, off stage, or has both paging modes
        // off.
        if (!this.isVisible || this._stage == null || (!_isTapPagingEnabled && !_isSwipePagingEnabled)) {
            return false;
        }

		Vector2 touchPos = GlobalToLocal(touch.position);

		if (!rect.Contains(touchPos)) {
			return false;
		}
		
		// While paging is locked (a pagelet is maximized), touches are never claimed.
		if (!isPagingLocked) {
			// Only the outer quarters start a gesture. With a width of 1024, touches with x
			// between -256 and 256 are not claimed, so they stay free for buttons and pagelets.
			if (touchPos.x > quarterWidth) {
				//Right side
                gestureInProgress = true;
                gestureInitialTouchPosition = touchPos;
                gestureForNextPage = true;
				// Returning true claims the touch, so the Moved and Ended calls for it come here.
				return true;
			} else if (touchPos.x < -quarterWidth) {
				//Left side
                gestureInProgress = true;
                gestureInitialTouchPosition = touchPos;
                gestureForNextPage = false;
				return true;
			}	
		}

        return false;
	}
	
	/// <summary>
    /// Handles touch moving over the browser instance, via the Touch Manager instance.
    /// 
    /// This method is also responsible to track gestures for "swipe" navigation.
	/// </summary>
	/// <param name="touch">The instance of the FTouch currently being processed.</param>
	public virtual void HandleSingleTouchMoved (FTouch touch) {
        if (gestureInProgress && _isSwipePagingEnabled) {
            Vector2 touchPos = GlobalToLocal(touch.position);

            float horizontalMovementFromInitialTouch = touchPos.x - gestureInitialTouchPosition.x;
            // A swipe must travel more than a twelfth of the width, about 85.3 for a width of
            // 1024.
            float minimumMovementForGestureRecognition = this.width / 12.0f;

            if (horizontalMovementFromInitialTouch < 0 && gestureForNextPage && -horizontalMovementFromInitialTouch > minimumMovementForGestureRecognition) {
                NextPage();
                // Clearing the flag makes one swipe turn only one page and keeps the release from
                // also counting as a tap.
                gestureInProgress = false;
            } else if (horizontalMovementFromInitialTouch > 0 && !gestureForNextPage && horizontalMovementFromInitialTouch > minimumMovementForGestureRecognition) {
                PreviousPage();
                gestureInProgress = false;
            }
        }
	}
	
	/// <summary>
	/// Handles touch ending over the browser instance, via the Touch Manager instance.
    /// 
    /// This method is also responsible for navigation via a simple tap, if <code>_isTapPagingEnabled</code> is set
    /// to true. Otherwise users can navigate using a "swipe" gesture.
	/// </summary>
	/// <param name="touch">The instance of the FTouch currently being processed.</param>
	public virtual void HandleSingleTouchEnded (FTouch touch) {
        if (gestureInProgress && _isTapPagingEnabled) {
            Vector2 touchPos = GlobalToLocal(touch.position);

            // A tap pages only if it is released on the same half it started on. A touch starting
            // at x 300 and ending at x 50 still counts as a tap for the next page.
            if (touchPos.x > 0 && gestureForNextPage) {
                NextPage();
            } else if (touchPos.x < 0 && !gestureForNextPage) {
                PreviousPage();
            }
        }
        // Always reset, so a release after a failed or disabled gesture leaves nothing pending.
        gestureInProgress = false;
	}

	/// <summary>
	/// Handles touch being canceled over the browser instance, via the Touch Manager instance.
	/// </summary>
	/// <param name="touch">The instance of the FTouch that was canceled.</param>
	public virtual void HandleSingleTouchCanceled (FTouch touch) {
		// A cancelled touch never turns a page.
		gestureInProgress = false;
	}

    #endregion
}
