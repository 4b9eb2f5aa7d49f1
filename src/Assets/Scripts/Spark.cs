/**
 * sprites are anchored at their center
 */
using UnityEngine;

/// <summary>
/// Draws a particle as a head sprite and a tail sprite that follow the position and velocity kept
/// by NewtonianParticle.
/// </summary>
public class Spark : NewtonianParticle, FutileParticle
{
	protected FSprite headSprite;
	protected FSprite tailSprite;
	protected float baseScaleX;
	protected float baseScaleY;
	
	public Spark () : base ()
	{
		headSprite = new FSprite("spark_head");
		tailSprite = new FSprite("spark_tail");
		// Anchored at its left edge, the tail stretches from the particle along X; its length is
		// 0.005 times speed, so speed 200 gives scale 1.
		tailSprite.anchorX = 0.0f;
	}

	public override void Start ()
	{
		base.Start();
	}

	public override void Update (float seconds)
	{
		base.Update(seconds);
		
		headSprite.x = _position.x;
		headSprite.y = _position.y;
		tailSprite.x = _position.x;
		tailSprite.y = _position.y;
		tailSprite.rotation = Vector2Utils.Angle(_velocity) + 90.0f;
		tailSprite.scaleX = 0.005f * _velocity.magnitude;
		
		// f(x) = 1.2 - x
		headSprite.alpha = (1.2f - GetAgeFraction()) * Random.Range(0.0f, 1.0f);
		
		// The tail fades linearly from fully opaque at birth to 0 at max age, while the head above
		// flickers under a falling ceiling.
		tailSprite.alpha = 1.0f - GetAgeFraction();
		
		// f(x) = (0.5 - x)^2 * 2 * -1 + 1 = -(2(0.5 - x)^2) + 1
		float relativeAge = GetAgeFraction() - 0.5f; // aging between 0.5 and -0.5
		relativeAge *= relativeAge;
		relativeAge *= 2.0f;
		relativeAge = 1.0f - relativeAge;

		// The head is drawn twice as thick as the tail.
		headSprite.scale = baseScaleX * relativeAge * 2.0f;
		tailSprite.scaleY = baseScaleX * relativeAge;
	}
	
	public virtual void Show (FContainer parent)
	{
		parent.AddChild (tailSprite);
		parent.AddChild (headSprite);
	}

	public virtual void Hide ()
	{
		headSprite.RemoveFromContainer ();
		tailSprite.RemoveFromContainer ();
	}
	
	public float GetScale ()
	{
		return baseScaleX;
	}
	
	public void SetScale (float scale)
	{
		baseScaleX = scale;
	}

	public void SetScale (float scaleX, float scaleY)
	{
		baseScaleX = scaleX;
		baseScaleY = scaleY;
	}
}
