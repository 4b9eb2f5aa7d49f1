/*
 * Abstract touchable button that registers with Futile's touch manager while it is on stage. It
 * reports press, release and release-outside through events, and subclasses supply the look of
 * each state. Subclasses must create _backgroundSprite in their constructors, because hit testing,
 * anchors and label placement all read it.
 */
using System;
using UnityEngine;

public abstract class Button : FContainer, FSingleTouchableInterface
{
	protected FSprite _backgroundSprite;
	
	public FSprite backgroundSprite { get { return _backgroundSprite; } set {_backgroundSprite = value;}}
	
    public event Action<Button> SignalPress;
    public event Action<Button> SignalRelease;
    public event Action<Button> SignalReleaseOutside;
    protected bool _isEnabled = true;
    public bool isEnabled
    {
    	get { return _isEnabled; }
    	// Disabling drops any pressed look at once. Only HandleSingleTouchBegan checks this flag.
    	set { _isEnabled = value; if (!_isEnabled) this.UpdateDisplayNormal(); }
    }
    
    protected float _anchorX = 0.5f, _anchorY = 0.5f;
    public float anchorX 
    { 
    	get { return _anchorX;}
    	set { _anchorX = value; 
    		  _backgroundSprite.anchorX = _anchorX;
    		  // Centres the label on the sprite: with width 100 and anchorX 0, the sprite spans 0
    		  // to 100 and the label sits at 50.
    		  if ( _label!=null) _label.x = -_anchorX*_backgroundSprite.width + _backgroundSprite.width/2f;
    		}
    }
    
    public float anchorY 
    { 
    	get { return _anchorY;}
    	set { _anchorY = value; 
    		  _backgroundSprite.anchorY = _anchorY;
    		  if ( _label!=null) _label.y = -_anchorY*_backgroundSprite.height + _backgroundSprite.height/2f;
    		}
    }
    
    /// <summary>
    /// Margin, in the sprite's local units, by which a held touch may drift past the texture rect
    /// and still count as inside.
    /// </summary>
    protected float _expansionAmount = 10f;
	
	protected FLabel _label;
    
    protected Button() : base()
    {
    }
    
    public void AddLabel( string fontName, string text, Color color)
    {
    	// Replaces any earlier label, so this method keeps at most one label attached.
    	if (_label != null){
    		RemoveChild( _label );
    	}
    	
    	_label = new FLabel(fontName, text);

		AddChild( _label );
		_label.color = color;
    	_label.anchorX = _label.anchorY = 0.5f;

    	_label.x = -_anchorX*_backgroundSprite.width + _backgroundSprite.width/2f;
    	_label.y = -_anchorY*_backgroundSprite.height + _backgroundSprite.height/2f;
    }
    
    public FLabel label
    {
    	get { return _label; }
    }
    
    public abstract void UpdateDisplayPressed();
    public abstract void UpdateDisplayNormal();
    
    //
    // FSingleTouchableInterface implementation
    // 
    public override void HandleAddedToStage ()
    {
    	base.HandleAddedToStage ();
    	Futile.touchManager.AddSingleTouchTarget( this );
    }
    
    public override void HandleRemovedFromStage ()
    {
    	base.HandleRemovedFromStage ();
    	Futile.touchManager.RemoveSingleTouchTarget ( this );
    }

    public virtual bool HandleSingleTouchBegan( FTouch touch)
    {
    	if (!IsAncestryVisible() || !_isEnabled || _stage == null) return false;
    	
    	Vector2 localTouch = _backgroundSprite.GlobalToLocal(touch.position);
    	// The first press must land inside the unexpanded rect; only later moves and the release
    	// get the margin.
    	if (_backgroundSprite.textureRect.Contains( localTouch ))
    	{
    		UpdateDisplayPressed();
    		
    		if (SignalPress!=null) SignalPress(this);
    		return true;
    	}
    	
    	return false;
    }
    
    public virtual void HandleSingleTouchMoved( FTouch touch)
    {
    	Vector2 localTouch = _backgroundSprite.GlobalToLocal(touch.position);
    	if (!_backgroundSprite.textureRect.CloneWithExpansion( _expansionAmount ).Contains( localTouch ))
    	{
    		// Moving back inside does not restore the pressed look, though releasing there still
    		// fires SignalRelease.
    		UpdateDisplayNormal();
    	}
    }
    
    public virtual void HandleSingleTouchEnded( FTouch touch)
    {
    	// The normal look is restored before any event fires, so handlers see the button at rest.
    	UpdateDisplayNormal();
    	
		Vector2 localTouch = _backgroundSprite.GlobalToLocal(touch.position);
		if (_backgroundSprite.textureRect.CloneWithExpansion( _expansionAmount ).Contains( localTouch ))
		{
    		if (SignalRelease!=null) SignalRelease(this);
		} else
		{
    		if (SignalReleaseOutside!=null) SignalReleaseOutside(this);
		}
    }
    
    public virtual void HandleSingleTouchCanceled( FTouch touch)
    {
    	UpdateDisplayNormal();
    	
		if (SignalReleaseOutside!=null) SignalReleaseOutside(this);
    }
}
