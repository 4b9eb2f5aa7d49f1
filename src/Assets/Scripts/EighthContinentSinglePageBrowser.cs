using System.Collections.Generic;
using UnityEngine;

/**
 * The game's browser in portrait: it shows a story page's markup and its
 * pagelets, then a button for each option that the bookmark allows, over as
 * many screen pages as they need.
 */
public class EighthContinentSinglePageBrowser : SinglePageBrowser
{
	public const string PAGE_TURN_SOUND_RESOURCE_ID = "sounds/page_turn";
	public const float PAGE_TURN_SECONDS = 0.5f;

	protected EighthContinentPage _page;
	protected PageletListener _externalPageletListener;
	protected EighthContinentBrowserBackground _background;
	protected FContainer _pageTurnLayer;

	public EighthContinentSinglePageBrowser(Style style) : base(style)
	{
		_pageTurnLayer = new FContainer();
		// The page-turn overlays get their own container at a fixed child index, not a place in
		// the page containers, so they survive page rebuilds.
		AddChildAtIndex(_pageTurnLayer, 2);
	}

	public override void FontUpdated()
	{
		base.FontUpdated();
		_defaultTextScale = EighthContinentBrowserConstants.GetDefaultTextScale(_style);
		// Scales the line break that base.FontUpdated leaves by the ratio of game to style text
		// scale. For example, 20 at 1.0 and 1.25 becomes 25. It must follow the base call.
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
		BrowserDocument document = LoadDocument(page, _style);
		// The markup's rightBackground holds a background name. It must be read before both fields
		// are replaced with texture element names.
		_background = EighthContinentBrowserBackground.GetByName(document.rightBackground);
		document.rightBackground = _background.rightBackgroundTextureElementName;
		document.leftBackground = _background.leftBackgroundTextureElementName;
		FontUpdated();
		SetContent(document, true);
	}

	public void TurnToPage(EighthContinentPage page)
	{
		// A single page fills the whole width and is centred at x 0.
		PlayPageTurn(pageLayer, _pageTurnLayer, width, height, 0.0f);
		SetPage(page);
	}

	public override void UpdateLayout()
	{
		base.UpdateLayout();
		if (_background != null && _backgroundSprite != null)
		{
			_backgroundSprite.color = _background.backgroundTintColor;
			_backgroundSprite.shader = _background.backgroundShader;
			AddDecals(backgroundLayer, _background, width, height, 0.0f);
		}
	}

	protected override void BuildPages()
	{
		base.BuildPages();
		if (_page == null)
		{
			return;
		}
		// the options go on after the last of the content
		pageContainerList.Remove(currentPageContainer);
		foreach (Option option in GetOfferedOptions(_page))
		{
			OptionButton button = new OptionButton(option, EighthContinentBehaviour.INSTANCE);
			button.SetPointWidth(rightMargin.Peek() - leftMargin.Peek());
			button.UpdateLayout();
			// A button moves to a new page only when it overflows and the page has children, so a
			// button taller than a page still goes on an empty one.
			if (currentY + button.GetPointHeight() > defaultBottomMargin && currentPageContainer.GetChildCount() > 0)
			{
				NewPage();
				button.SetPointWidth(rightMargin.Peek() - leftMargin.Peek());
				button.UpdateLayout();
			}
			// The margins run from the left edge, but children sit around the centre. For example,
			// margins 40 and 600 at width 640 give 320 - 320 = 0.
			button.x = (leftMargin.Peek() + rightMargin.Peek()) / 2.0f - halfWidth;
			// currentY grows downwards from the top, while y grows upwards from the centre.
			button.y = halfHeight - (currentY + button.GetPointHeight() / 2.0f);
			currentPageContainer.AddChild(button);
			ShiftCurrentYDown(button.GetPointHeight() + defaultImagePadding);
		}
		if (currentPageContainer.GetChildCount() > 0)
		{
			pageContainerList.Add(currentPageContainer);
		}
	}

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

	/**
	 * The page's markup, or an empty document where the page has none.
	 */
	public static BrowserDocument LoadDocument(Page page, Style style)
	{
		// Resources.Load returns null for a missing path. The direct cast throws
		// InvalidCastException if the resource is not a TextAsset.
		TextAsset asset = (TextAsset) Resources.Load(page.GetContentResourcePath());
		if (asset == null)
		{
			return new BrowserDocument();
		}
		return Parser.ParseElements(asset.text, style.defaultBrowserFontBasename);
	}

	/**
	 * The options whose condition the current bookmark meets, or that have none.
	 */
	public static List<Option> GetOfferedOptions(Page page)
	{
		List<Option> offered = new List<Option>();
		// Page order is kept. An option with no condition is always offered.
		foreach (Option option in page.GetOptionList())
		{
			if (option.GetCondition() == null || option.GetCondition().IsMet(EighthContinentBehaviour.INSTANCE.currentBookmark))
			{
				offered.Add(option);
			}
		}
		return offered;
	}

	/**
	 * The corner decals of the background on the page centred at x.
	 */
	public static void AddDecals(FContainer layer, EighthContinentBrowserBackground background, float pageWidth, float pageHeight, float x)
	{
		if (background.rightCornerDecalTextureElementName == null)
		{
			return;
		}
		if (background.includeTopDecals)
		{
			FSprite topDecal = new FSprite(background.rightCornerDecalTextureElementName);
			// With the anchor at the top-right, the sprite sits inside the page's top-right
			// corner.
			topDecal.anchorX = 1.0f;
			topDecal.anchorY = 1.0f;
			topDecal.x = x + pageWidth / 2.0f;
			topDecal.y = pageHeight / 2.0f;
			layer.AddChild(topDecal);
		}
		if (background.includeBottomDecals)
		{
			FSprite bottomDecal = new FSprite(background.rightCornerDecalTextureElementName);
			bottomDecal.anchorX = 1.0f;
			bottomDecal.anchorY = 1.0f;
			// Turning the sprite 180 degrees about that anchor makes it extend right and up.
			// Placed at the bottom-left corner, it mirrors the top decal into that corner.
			bottomDecal.rotation = 180.0f;
			bottomDecal.x = x - pageWidth / 2.0f;
			bottomDecal.y = -pageHeight / 2.0f;
			layer.AddChild(bottomDecal);
		}
	}

	/**
	 * Plays the page turn as the settings ask: its sound, if on, and its
	 * animation: 0, a shadow and a shine that pass over the page (centred at
	 * x), or 1, the new page fading in; 2 is no animation.
	 */
	public static void PlayPageTurn(FContainer pages, FContainer turnLayer, float pageWidth, float pageHeight, float x)
	{
		if (Preferences.IsPageTurnSoundEffectEnabled())
		{
			EighthContinentBehaviour.INSTANCE.soundPlayer.Play(PAGE_TURN_SOUND_RESOURCE_ID);
		}
		// Any value other than 0 or 1 plays no animation.
		int animation = Preferences.GetPageTurnAnimation();
		if (animation == 0)
		{
			AddPageTurnOverlay(turnLayer, Color.black, EighthContinentBrowserConstants.PAGE_TURN_SHADOW_ALPHA, pageWidth, pageHeight, x);
			AddPageTurnOverlay(turnLayer, Color.white, EighthContinentBrowserConstants.PAGE_TURN_SHINE_ALPHA, pageWidth, pageHeight, x);
		}
		else if (animation == 1)
		{
			// The pages are hidden first and then faded back in over PAGE_TURN_SECONDS.
			pages.alpha = 0.0f;
			GoTweenConfig fadeIn = new GoTweenConfig();
			fadeIn.floatProp("alpha", 1.0f);
			Go.to(pages, PAGE_TURN_SECONDS, fadeIn);
		}
	}

	protected static void AddPageTurnOverlay(FContainer turnLayer, Color color, float alpha, float pageWidth, float pageHeight, float x)
	{
		FSprite overlay = new FSprite("dialog_layer_background");
		overlay.color = color;
		overlay.alpha = alpha;
		// Scaling by the source size stretches the sprite to cover exactly one page.
		overlay.scaleX = pageWidth / overlay.element.sourceSize.x;
		overlay.scaleY = pageHeight / overlay.element.sourceSize.y;
		overlay.x = x;
		turnLayer.AddChild(overlay);

		GoTweenConfig passOver = new GoTweenConfig();
		passOver.floatProp("alpha", 0.0f);
		// The overlay slides its centre to the page's left edge while shrinking to zero width and
		// fading, so it sweeps leftwards.
		passOver.floatProp("x", x - pageWidth / 2.0f);
		passOver.floatProp("scaleX", 0.0f);
		passOver.setEaseType(GoEaseType.QuadIn);
		// Each turn adds new overlays, so each one is removed when its tween ends to keep them
		// from piling up.
		passOver.onComplete(tween => overlay.RemoveFromContainer());
		Go.to(overlay, PAGE_TURN_SECONDS, passOver);
	}
}
