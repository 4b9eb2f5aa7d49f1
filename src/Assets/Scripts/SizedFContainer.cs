/*
 * Abstract container whose subclasses report their own width and height. Aspect ratio is width
 * over height in float division, so a zero height yields infinity or NaN instead of throwing.
 */
using UnityEngine;

public abstract class SizedFContainer : FContainer
{

    public abstract float GetWidth ();
    public abstract float GetHeight();
    
    protected SizedFContainer() : base()
    {
    }

    public float GetAspectRatio()
    {
    	return GetWidth()/GetHeight();
    }
    
    public virtual void SetScale( float scalingFactor)
    {
    	this.scale = scalingFactor;
    }
    
    public virtual void Show( FContainer parent)
    {
    	parent.AddChild( this );
    }
    
    public virtual void Hide()
    {
    	RemoveFromContainer();
    }
}
