/*
 * Diary page of the PDA, with a header, a fade sprite flipped 180 degrees as the footer, a title
 * row and a back button to home. Below them, a single-page browser shows the story so far. The
 * text is built once, at construction, by appending one chapter summary text asset for each story
 * flag set on the bookmark.
 */
using UnityEngine;
using System.Text;

public class PdaDiaryPageSizedFContainer : SizedFContainer
{
	protected Pda parent;
	protected EighthContinentBookmark _bookmark;
	
	protected int _currentEntryIndex;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	protected Button backButton;
	protected bool entryTweening = false;
	
	protected PdaSinglePageBrowser browser;
	
	public PdaDiaryPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		this.parent = parent;
		_bookmark = bookmark;
		
		CreateAndAddChildren();
	}
	
	// Size constants
	public override float GetWidth() { return 320; }
	public override float GetHeight() { return 440; }
	
	public EighthContinentBookmark bookmark
	{
		get { return _bookmark; }
	}
	
	protected void CreateAndAddChildren()
	{
		headerSprite = new FSprite("pda_header");
		headerSprite.x = 0;
		headerSprite.y = GetHeight() / 2 - 30;
		AddChild(headerSprite);
		
		footerSprite = new FSprite("pda_fade");
		footerSprite.x = 0;
		footerSprite.y = -GetHeight() / 2 + 30;
		footerSprite.rotation = 180;
		AddChild(footerSprite);		
			
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Diary");
		titleLabel.anchorX = 0;
		titleLabel.anchorY = 0;
		titleLabel.x = -70;
		titleLabel.y = 182;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		titleIconSprite = new FSprite("pda_diary_icon");
		titleIconSprite.x = -90;
		titleIconSprite.y = 200;
		titleIconSprite.scale = 30 / titleIconSprite.element.sourceSize.y;
		AddChild(titleIconSprite);
		
		backButton = new ChangeColorButton("arrow_back", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		backButton.x = 90;
		backButton.y = 200;
		backButton.scale = 40 / backButton.backgroundSprite.element.sourceSize.y;
		backButton.SignalRelease += HandleBackButtonSignalRelease; 
		AddChild(backButton);
	
		// Flag ch_(n+1) unlocks summary n, and epilogue unlocks summary 10. Each check is
		// independent, so a set flag appends its summary even when earlier ones are unset.
		// Example: with ch_2 and ch_3 set, summaries 1 and 2 are appended in that order with no
		// separator added here.
		StringBuilder storyLog = new StringBuilder();
		if (bookmark.IsFlagged("ch_2"))
		{
			// Resources.Load returns null for a missing asset, so the cast succeeds and reading
			// text throws.
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/1")).text);
		}
		else
		{
			// Without ch_2, the log starts with an italic placeholder, and any later summaries
			// still follow it.
			storyLog.Append("<i>No entries found</i>");
		}
	
		if (bookmark.IsFlagged("ch_3"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/2")).text);
		}
		
		if (bookmark.IsFlagged("ch_4"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/3")).text);
		}
		
		if (bookmark.IsFlagged("ch_5"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/4")).text);
		}
		
		if (bookmark.IsFlagged("ch_6"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/5")).text);
		}
		
		if (bookmark.IsFlagged("ch_7"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/6")).text);
		}
		if (bookmark.IsFlagged("ch_8"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/7")).text);
		}
		if (bookmark.IsFlagged("ch_9"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/8")).text);
		}
		if (bookmark.IsFlagged("ch_10"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/9")).text);
		}
		if (bookmark.IsFlagged("epilogue"))
		{
			storyLog.Append(((TextAsset) Resources.Load("chapter_summaries/10")).text);
		}
		
		// Content is set after sizing, and UpdateLayout runs last so the layout uses both.
		browser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
		AddChild(browser);
		browser.y = -30;
		browser.SetSize(320, 380, 0.025f, 0.025f, 0.025f, 0.1f);
		browser.SetContent(storyLog.ToString(), false);
		browser.UpdateLayout();
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		parent.ShowPage(PdaPageId.HOME);
	}
}
