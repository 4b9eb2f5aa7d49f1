/*
 * Bar that shows a proportion by stretching one sprite to the right from the left edge of a span
 * maxWidth wide, centred on the origin. Touch hit testing uses an origin-centred rectangle. That
 * rectangle is sized from the bar element at first and from the background once SetBackground is
 * called.
 */
using System;
using UnityEngine;

public class StretchProgressBarFContainer : FContainer, Stylable
{
	
	protected Style _style;
	
	protected float maxWidth;
	protected float currentProportion;
	
	protected FSprite backgroundSprite;
	protected FSprite barSprite;
	
	protected Rect touchRect;
	
	public StretchProgressBarFContainer( float maxWidth, Style style = null)
	{
		if (style == null)
		{
			SetStyle( Style.DEFAULT );
		} else
		{
			SetStyle( style );
		}

		this.maxWidth = maxWidth;
		
		barSprite = new FSprite( _style.sliderBarElementName );
		barSprite.color = _style.color;
		// With a left anchor at -maxWidth/2, scaling grows the bar rightwards from a fixed left
		// end.
		barSprite.anchorX = 0f;
		barSprite.x = -maxWidth/2f;
		
		barSprite.scaleX = 0;
		
		AddChild( barSprite );
		
		float halfWidth = barSprite.element.sourceSize.x*0.5f;
		float halfHeight = barSprite.element.sourceSize.y*0.5f;
		touchRect = new Rect (-halfWidth, -halfHeight, halfWidth*2f, halfHeight*2f );
		
		SetProportion(0);
	}
	
	public void SetStyle( Style style)
	{
		_style = style;
	}
	
	public virtual void SetBackground( string backgroundElementName)
	{
		backgroundSprite = new FSprite(backgroundElementName);
		// Inserted at index 0 so it draws behind the bar.
		AddChildAtIndex( backgroundSprite, 0 );
		
		float halfWidth = backgroundSprite.element.sourceSize.x*0.5f;
		float halfHeight = backgroundSprite.element.sourceSize.y*0.5f;
		touchRect = new Rect (-halfWidth, -halfHeight, halfWidth*2f, halfHeight*2f );
	}
	
	public virtual void SetProportion( float proportion)
	{
		currentProportion = proportion;
		
		if (currentProportion < 0) {
			currentProportion = 0f;
		} else if ( currentProportion > 1f) {
			currentProportion = 1f;
		}

		// Converts the target width into a multiple of the element's width: 0.5 of 280 with a
		// 10-wide element gives a scaleX of 14.
		float scale = currentProportion*maxWidth/barSprite.element.sourceSize.x;
		barSprite.scaleX = scale;
	}
	
	public virtual bool Contains ( FTouch touch)
	{
		Vector2 localTouch = GlobalToLocal(touch.position);
		if (touchRect.Contains( localTouch ))
		{
			return true;
		}
		
		return false;
	}
}
