/*
 * Builds the left page of the title spread: an illustration in the bottom-left corner, the title
 * across the top, staggered credit labels and a version line. Everything is placed relative to a
 * page that is 85% of half the game width by 85% of the game height. While the page is not
 * suspended and weather effects are enabled in preferences, each frame also counts down towards
 * spawning falling ash through the shared ash manager.
 */
using UnityEngine;

public class TitleDoublePageLeftPagelet : FContainerPagelet
{
	protected float naturalWidth;
	protected float halfNaturalWidth;
	protected float naturalHeight;
	protected float halfNaturalHeight;

	protected float titleWidth;
	protected float titleHeight;

	protected float illustrationWidth;
	protected float illustrationHeight;
	protected float nextAshCountdown;

	public TitleDoublePageLeftPagelet()
		: base(UIConstants.STYLE) {
		
		// Half sizes are kept because children are positioned from the page centre.
		naturalWidth = UIConstants.GAME_WIDTH / 2f * 0.85f;
		halfNaturalWidth = naturalWidth / 2;
		naturalHeight = UIConstants.GAME_HEIGHT * 0.85f;
		halfNaturalHeight = naturalHeight / 2;
	}

	public override float GetWidth() {
		return naturalWidth;
	}


	public override float GetHeight() {
		return naturalHeight;
	}

	public override void Start() {
		// Children are created on Start, after the base start, not in the constructor.
		base.Start();
		
		this.CreateAndAddChildren();
	}

	public override void HandleUpdate() {
		if(!_isSuspended) {
			// The preference is read every frame, so turning weather effects off stops new ash at
			// once.
			if(!Preferences.IsWeatherEffectsEnabled()) {
				return;
			}
			
			nextAshCountdown -= Time.deltaTime;
			if (nextAshCountdown <= 0) {
				// Spawns a flake every 0.03 to 0.06 seconds, with both arguments scaled by the sum
				// of game width and height. The countdown starts at 0, so the first frame spawns
				// one.
				float x = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.00015f;
				float y = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.15f;
				AshManager.INSTANCE.AddAshflake(x, y);
				nextAshCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
			}
		}
	}

	protected void CreateAndAddChildren() {
		FSprite protagonist = new FSprite("protagonist");
		// The illustration is 80% of the page width with its height kept in proportion, anchored
		// by its bottom-left corner at the page's bottom-left corner.
		illustrationWidth = naturalWidth * 0.8f;
		illustrationHeight = protagonist.element.sourceSize.y * (illustrationWidth / protagonist.element.sourceSize.x);
		protagonist.anchorX = 0f;
		protagonist.anchorY = 0f;
		protagonist.x = -halfNaturalWidth;
		protagonist.y = -halfNaturalHeight;
		protagonist.scale = illustrationHeight / protagonist.element.sourceSize.y;
		AddChild(protagonist);
		
		FSprite bookTitle = new FSprite("title");
		titleWidth = naturalWidth;
		// The title's height is derived from the full page width and then cut to 80%, so the
		// uniform scale draws it at 80% of the page width. An 800-by-200 source on a 400-wide page
		// becomes 320 by 80, centred 40 below the top edge.
		titleHeight = bookTitle.element.sourceSize.y * (titleWidth / bookTitle.element.sourceSize.x) * 0.8f;
		bookTitle.y = halfNaturalHeight - titleHeight / 2f;
		bookTitle.scale = titleHeight / bookTitle.element.sourceSize.y;
		AddChild(bookTitle);
		
		FLabel authorLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "By\nAlex Morgan");
		// Credit lines step down and to the right: y at 0.2, -0.1 and -0.4 of the half height, and
		// x at 0, 0.15 and 0.3 of the width.
		authorLabel.y = halfNaturalHeight * 0.2f;
		authorLabel.color = UIConstants.STYLE.textColor;
		authorLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(authorLabel);
		
		FLabel illustratorsLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Illustrations\nSam and Jo Rivers");
		illustratorsLabel.x = naturalWidth * 0.15f;
		illustratorsLabel.y = halfNaturalHeight * -0.1f;
		illustratorsLabel.color = UIConstants.STYLE.textColor;
		illustratorsLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(illustratorsLabel);
		
		FLabel musicCreditLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Music\nNightOwl");
		musicCreditLabel.x = naturalWidth * 0.3f;
		musicCreditLabel.y = halfNaturalHeight * -0.4f;
		musicCreditLabel.color = UIConstants.STYLE.textColor;
		musicCreditLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(musicCreditLabel);

		FLabel versionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Version " + EighthContinentConstants.VERSION);
		versionLabel.color = UIConstants.STYLE.textColor;
		versionLabel.scale = 0.15f;
		// The version line is placed 10% of the half height below the page's bottom edge.
		versionLabel.y = -halfNaturalHeight * 1.1f;
		AddChild(versionLabel);
	}
}
