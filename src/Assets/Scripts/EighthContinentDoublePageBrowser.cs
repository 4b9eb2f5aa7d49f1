/*
 * Lays a story page out as an open book in landscape, reusing the single-page browser's static
 * helpers to load the markup, pick the offered options, add decals and play page turns. SetPage
 * swaps in the page's background textures and rebuilds the content, and BuildPages then appends
 * one option button per offered option after the content. The page count is kept even so the book
 * always shows full spreads. Pagelet size requests are passed on to an outside listener when one
 * is set.
 */
using UnityEngine;

/**
 * The game's browser in landscape: an open book, two pages at a time, with a
 * story page's markup and its pagelets, then a button for each option that the
 * bookmark allows.
 */
public class EighthContinentDoublePageBrowser : DoublePageBrowser
{
	protected EighthContinentPage _page;
	protected PageletListener _externalPageletListener;
	protected EighthContinentBrowserBackground _background;
	protected FContainer _pageTurnLayer;

	public EighthContinentDoublePageBrowser(Style style) : base(style)
	{
		// The page-turn overlays live in their own layer at child index 2, drawn above the
		// children before it and below those after.
		_pageTurnLayer = new FContainer();
		AddChildAtIndex(_pageTurnLayer, 2);
	}

	/// <summary>
	/// Rescales the line break by the ratio of the game's text scale to the style's default and
	/// makes paragraph breaks the same size. With a default of 1.0, a game scale of 1.5 and a line
	/// break of 10, both breaks become 15.
	/// </summary>
	public override void FontUpdated()
	{
		base.FontUpdated();
		_defaultTextScale = EighthContinentBrowserConstants.GetDefaultTextScale(_style);
		_defaultLineBreakSize = _defaultLineBreakSize * _defaultTextScale / _style.defaultBrowserTextScale;
		_defaultParagraphBreakSize = _defaultLineBreakSize;
	}

	public void SetPageletListener(PageletListener listener)
	{
		_externalPageletListener = listener;
	}

	public void SetPage(EighthContinentPage page)
	{
		SetPage(page, true);
	}

	/**
	 * Shows the page. A new page stops and forgets the pagelets of the page
	 * before; a page shown again (after a resize, say) keeps them.
	 */
	public void SetPage(EighthContinentPage page, bool isNewPage)
	{
		if (isNewPage)
		{
			_pageletRegistry.StopAndClear();
		}
		_page = page;
		BrowserDocument document = EighthContinentSinglePageBrowser.LoadDocument(page, _style);
		// The document names its background in rightBackground; that name is swapped for the real
		// left and right texture names before the content is set.
		_background = EighthContinentBrowserBackground.GetByName(document.rightBackground);
		document.rightBackground = _background.rightBackgroundTextureElementName;
		document.leftBackground = _background.leftBackgroundTextureElementName;
		FontUpdated();
		SetContent(document, true);
	}

	public void TurnToPage(EighthContinentPage page)
	{
		// The overlay is centred a quarter of the full width right of the middle, so the turn
		// plays over the right-hand page.
		EighthContinentSinglePageBrowser.PlayPageTurn(pageLayer, _pageTurnLayer, halfWidth, height, width / 4.0f);
		SetPage(page);
	}

	public override void UpdateLayout()
	{
		base.UpdateLayout();
		// The tint, shader and decals are applied only once a page has set a background and the
		// base layout has made the right sprite.
		if (_background != null && backgroundSpriteRight != null)
		{
			backgroundSpriteRight.color = _background.backgroundTintColor;
			backgroundSpriteRight.shader = _background.backgroundShader;
			backgroundSpriteLeft.color = _background.backgroundTintColor;
			backgroundSpriteLeft.shader = _background.backgroundShader;
			EighthContinentSinglePageBrowser.AddDecals(backgroundLayer, _background, halfWidth, height, width / 4.0f);
		}
	}

	protected override void BuildPages()
	{
		base.BuildPages();
		if (_page == null)
		{
			return;
		}
		// the options go on after the last of the content, before any blank page
		if (pageContainerList.Count > 0 && pageContainerList[pageContainerList.Count - 1] is MultiLayerFContainer)
		{
			pageContainerList.RemoveAt(pageContainerList.Count - 1);
		}
		pageContainerList.Remove(currentPageContainer);
		foreach (Option option in EighthContinentSinglePageBrowser.GetOfferedOptions(_page))
		{
			OptionButton button = new OptionButton(option, EighthContinentBehaviour.INSTANCE);
			button.SetPointWidth(rightMargin.Peek() - leftMargin.Peek());
			button.UpdateLayout();
			// A button moves to a new page only when it would pass the bottom margin and the
			// current page already holds something; it is then re-measured against the new page's
			// margins.
			if (currentY + button.GetPointHeight() > defaultBottomMargin && currentPageContainer.GetChildCount() > 0)
			{
				NewPage();
				button.SetPointWidth(rightMargin.Peek() - leftMargin.Peek());
				button.UpdateLayout();
			}
			button.x = (leftMargin.Peek() + rightMargin.Peek()) / 2.0f - width / 4.0f;
			button.y = halfHeight - (currentY + button.GetPointHeight() / 2.0f);
			currentPageContainer.AddChild(button);
			ShiftCurrentYDown(button.GetPointHeight() + defaultImagePadding);
		}
		if (currentPageContainer.GetChildCount() > 0)
		{
			pageContainerList.Add(currentPageContainer);
		}
		// Pads to an even count with a blank page, so 3 pages become 4 and the last spread is
		// complete.
		if (pageContainerList.Count % 2 == 1)
		{
			pageContainerList.Add(new MultiLayerFContainer());
		}
	}

	/// <summary>
	/// The browser handles the request itself before passing it to the outside listener, if one is
	/// set.
	/// </summary>
	public override void RequestMaximize(Pagelet pagelet)
	{
		base.RequestMaximize(pagelet);
		if (_externalPageletListener != null)
		{
			_externalPageletListener.RequestMaximize(pagelet);
		}
	}

	public override void RequestMinimize(Pagelet pagelet)
	{
		base.RequestMinimize(pagelet);
		if (_externalPageletListener != null)
		{
			_externalPageletListener.RequestMinimize(pagelet);
		}
	}
}
