/// <summary>
/// Progress bar that blends between frames. The base sprite shows the frame for the whole blocks of
/// 1/max reached, and an overlay showing the next frame fades in by how far the proportion reaches
/// into the following block. An optional background sprite is placed beneath both.
/// </summary>
public class SmoothProgressBarFContainer : ProgressBarFContainer
{
	protected FSprite backgroundSprite;
	protected FSprite overlaySprite;
	
	protected float blockSize;

	public SmoothProgressBarFContainer( string baseElementName, int max) : this(baseElementName, max, null)
	{}

	public SmoothProgressBarFContainer( string baseElementName, int max, string backgroundElementName) : base(baseElementName, max)
	{
		if (backgroundElementName != null)
		{
			backgroundSprite = new FSprite( backgroundElementName );
			AddChildAtIndex( backgroundSprite, 0 );
		}
		
		overlaySprite = new FSprite( atlasElements[0] );
		overlaySprite.alpha = 0;
		AddChild( overlaySprite );
		
		blockSize = 1f/max;
	}
	
	public override void SetProportion( float proportion)
	{
		int level = 0;
		int overlayLevel = 0;
		
		if (proportion <= 0f)
		{
			_currentProportion = 0f;
			level = 0;
			overlayLevel = -1;
		}
		else if (proportion >= 1f)
		{
			_currentProportion = 1f;
			level = max;
			overlayLevel = -1;
		}
		else
		{
			_currentProportion = proportion;
			level = (int)(proportion*(max));
			overlayLevel = level +1;
		}
		
		sprite.element = atlasElements[level];
		
		if (overlayLevel > -1 && overlayLevel <= max)
		{
			// Example: max 4 gives blocks of 0.25. Proportion 0.6 gives level 2 and overlay frame
			// 3 at alpha (0.6 - 0.5) / 0.25 = 0.4.
			float topoverlayProportion = proportion - blockSize*level;
			overlaySprite.element = atlasElements[overlayLevel];
			overlaySprite.alpha = (topoverlayProportion)/blockSize;
		} else if (overlayLevel == -1)
		{
			overlaySprite.alpha = 0;
		}
	}
}
