/*
 * Base for dialogs built on a sized container. It keeps a style, falling back to Style.DEFAULT
 * when none is given. It shows itself by joining the Futile stage and hides by leaving its
 * container.
 */
using UnityEngine;

public abstract class FContainerDialog : SizedFContainer, Stylable, Dialog
{
	
	protected Style _style;
	
	public FContainerDialog( Style style = null) : base ()
	{
		if (style == null)
		{
			SetStyle( Style.DEFAULT );
		} else
		{
			SetStyle( style );
		}
	}

	public void SetStyle( Style style)
	{
		_style = style;
	}
	
	public virtual void SetPosition( float x, float y)
	{
		this.x = x;
		this.y = y;
	}
	
	public virtual void Show()
	{
		Futile.stage.AddChild(this);
	}
	
	public virtual void Hide()
	{
		RemoveFromContainer();
	}
	
	float Dialog.GetAspectRatio ()
	{
		return GetAspectRatio();
	}
}
