/*
 * Slider made of a background sprite, two arrow buttons and a stretch progress bar between them.
 * The background's natural size sets the layout. The arrows step the value by proportionDelta, and
 * taps or drags on the bar set the value from the touch's x position. The children are built only
 * in Start, so SetProportion or a touch before Start would reach a null progress bar.
 */
using System;
using UnityEngine;

public class SliderPagelet : FContainerPagelet, FSingleTouchableInterface
{
	
	/// <summary>
	/// Size of the style's button background element; it serves as the reported width and height
	/// and sets the layout of the arrows and bar.
	/// </summary>
	protected float naturalWidth;
	protected float naturalHeight;
	
	protected FSprite backgroundSprite;
	
	protected Button leftArrowButton;
	protected Button rightArrowButton;
	
	protected StretchProgressBarFContainer progressBar;
	protected float progressBarWidth;
	protected float progressBarHalfWidth;
	
	/// <summary>
	/// Current value in 0 to 1. It can be set before the bar exists, and CreateAndAddChildren
	/// applies it.
	/// </summary>
	protected float proportion;
	protected float proportionDelta;
	
	public SliderPagelet() : this( Style.DEFAULT )
	{}
	
	public SliderPagelet( Style style) : base( style )
	{
		backgroundSprite = new FSprite( _style.buttonBackgroundElementName );
		
		naturalWidth = backgroundSprite.element.sourceSize.x;
		naturalHeight = backgroundSprite.element.sourceSize.y;
		
		// Each arrow release moves the value by 0.02, for example from 0.50 to 0.52.
		proportionDelta = 0.02f;
	}

	public override void SetConfigParameter( string paramName, string paramValue)
	{
		base.SetConfigParameter( paramName, paramValue );
	}

	public override void HandleAddedToStage ()
	{
		Futile.touchManager.AddSingleTouchTarget( this );
		base.HandleAddedToStage ();
	}
	
	public override void HandleRemovedFromStage ()
	{
		Futile.touchManager.RemoveSingleTouchTarget ( this );
		base.HandleRemovedFromStage ();
	}

	public override float GetWidth()
	{
		return naturalWidth;
	}
	
	public override float GetHeight()
	{
	  	return naturalHeight;
	}

	public override void Start ()
	{
		CreateAndAddChildren();
	}

	public override void Stop ()
	{
	}
	
	/// <summary>
	/// The stored value is clamped here, and the bar applies the same clamp to what it receives.
	/// </summary>
	public virtual void SetProportion( float proportion)
	{
		this.proportion = proportion;
		
		if (this.proportion < 0f)
		{
			this.proportion = 0f;
		}
		else if (this.proportion > 1f)
		{
			this.proportion = 1f;
		}
		
		progressBar.SetProportion( proportion );
	}
	
	protected virtual void CreateAndAddChildren()
	{
		backgroundSprite.color = _style.backgroundColor;
		AddChild( backgroundSprite );
		
		leftArrowButton = new ChangeColorButton( _style.arrowLeftElementName, _style.color, _style.pressedColor );
		// Each arrow sits half a height in from its edge: width 400 and height 40 put the left
		// arrow at -180, flush with the background's left end.
		leftArrowButton.x = -naturalWidth/2f + naturalHeight/2f;
		leftArrowButton.y = 0f;
		// Scaling by the natural height over the arrow element's height makes the arrow exactly as
		// tall as the background.
		leftArrowButton.scale = naturalHeight/leftArrowButton.backgroundSprite.element.sourceSize.y;
		leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease;
		AddChild ( leftArrowButton );
		
		rightArrowButton = new ChangeColorButton( _style.arrowRightElementName, _style.color, _style.pressedColor );
		rightArrowButton.x = naturalWidth/2f - naturalHeight/2f;
		rightArrowButton.y = 0f;
		rightArrowButton.scale = naturalHeight/rightArrowButton.backgroundSprite.element.sourceSize.y;
		rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease;
		AddChild ( rightArrowButton );
		
		// The bar spans 70% of the width, for example 280 of 400, which leaves room for the arrows
		// at each end.
		progressBarWidth = naturalWidth * 0.7f;
		progressBarHalfWidth = progressBarWidth/2f;
		
		progressBar = new StretchProgressBarFContainer( progressBarWidth, _style );
		progressBar.SetBackground( _style.sliderBackgroundElementName );
		AddChild ( progressBar );
		progressBar.SetProportion(proportion);
	}
	
	protected virtual void HandleLeftArrowButtonSignalRelease (Button button)
	{
		SetProportion(proportion - proportionDelta);
	}
	
	protected virtual void HandleRightArrowButtonSignalRelease (Button button)
	{
		SetProportion(proportion + proportionDelta);
	}
	
	/// <summary>
	/// Ignores the request; the slider always stays unmaximized.
	/// </summary>
	public override void SetMaximized ( bool maximized)
	{
		_maximized = false;
	}
    
    //
    // FSingleTouchableInterface implementation
    // 
    public virtual bool HandleSingleTouchBegan( FTouch touch)
    {
    	if (!isVisible || _stage == null) return false;
    	
    	if (progressBar.Contains(touch))
    	{
    		HandleTouch(touch);
    		return true;
    	}
    	
    	// The bar is never moved from this container's origin, so its local coordinates also serve
    	// to test the background sprite.
    	Vector2 localTouch = progressBar.GlobalToLocal(touch.position);
    	if (backgroundSprite.textureRect.Contains( localTouch ))
    	{
    		HandleTouch(touch);
    		return true;
    	}
    	
    	return false;
    }
    
    public virtual void HandleSingleTouchMoved( FTouch touch)
    {
    	// Dragging keeps updating the value; HandleTouch snaps to an end only when the touch moves
    	// past one.
    	HandleTouch(touch);
    }
    
    public virtual void HandleSingleTouchEnded( FTouch touch)
    {
    	
    }
    
    public virtual void HandleSingleTouchCanceled( FTouch touch)
    {
    	
    }
    
    protected void HandleTouch( FTouch touch) {
    	// With bar width 280, a touch at local x 70 gives (70 + 140) / 280 = 0.75. A tap beyond
    	// the bar's ends changes nothing, because only a move snaps the value to 0 or 1.
    	Vector2 localTouch = progressBar.GlobalToLocal(touch.position);
    	if (localTouch.x > -progressBarHalfWidth && localTouch.x < progressBarHalfWidth){
    		
    		proportion = (localTouch.x + progressBarHalfWidth)/progressBarWidth;
    		
    		SetProportion( proportion );
    		
    	} else if (touch.phase == TouchPhase.Moved && localTouch.x  <= -progressBarHalfWidth) {
    		proportion = 0f;
    		SetProportion ( proportion);
    	} else if (touch.phase == TouchPhase.Moved && localTouch.x  >= progressBarHalfWidth) {
    		proportion = 1f;
    		SetProportion ( proportion);
    	}
    } 
}
