/*
 * Shows progress by switching one sprite among max+1 atlas elements, named with the base name plus
 * an index from 0 to max.
 */
using UnityEngine;

public class ProgressBarFContainer : FContainer
{
	protected int max;
	protected float _currentProportion;
	protected FAtlasElement[] atlasElements;
	protected FSprite sprite;

	public ProgressBarFContainer( string baseElementName, int max)
	{
		this.max = max;
		_currentProportion = 0f;

		atlasElements = new FAtlasElement[max+1];
		for (int i = 0; i < max+1; i++)
		{
			// Every index from 0 to max must exist in the atlas.
			atlasElements[i] = Futile.atlasManager.GetElementWithName(baseElementName+i+string.Empty);
		}
		
		sprite = new FSprite( atlasElements[0] );
		AddChild(sprite);
	}
	
	public float currentProportion { get { return _currentProportion; } set { SetProportion(value);}}
	
	public virtual void SetProportion( float proportion)
	{
		int level = 0;
		
		if (proportion <= 0f)
		{
			_currentProportion = 0f;
			level = 0;
		}
		else if (proportion >= 1f)
		{
			_currentProportion = 1f;
			level = max;
		}
		else
		{
			_currentProportion = proportion;
			// Splits the open range into max+1 equal bands: with max 4, proportion 0.5 gives
			// (int)2.5 = 2, and 0.8 already reaches frame 4.
			level = (int)(proportion*(max+1));
			
			if (level > max) level = max;
		}
		
		sprite.element = atlasElements[level];
	}
	
	public FSprite GetSprite()
	{
		return sprite;
	}
}
