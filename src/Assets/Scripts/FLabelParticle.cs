/*
 * Wraps an FLabel in a NewtonianParticle so a line of text can move under forces, fade over its
 * lifetime, and be shown or hidden in an FContainer like a sprite particle. Position lives in the
 * particle and Update copies it onto the label after the physics step, while scale calls read and
 * write the label directly.
 */
using UnityEngine;

/**
 * A NewtonianParticle with a few tweaks in order to work with FLabels as a particle.
 */
public class FLabelParticle : NewtonianParticle, FutileParticle {
	//////////////////////////////////////////////////////////////////////////////
	//	Fields
	//////////////////////////////////////////////////////////////////////////////
	
	protected FLabel label;
	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public FLabelParticle(string fontName, string text) {
		label = new FLabel(fontName, text);
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//  Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public override void Start() {
		base.Start();
	}
	
	public override void Update(float seconds) {
		base.Update(seconds);
		
		// Sync label positon with NewtonianParticle position. 
		label.x = _position.x;
		label.y = _position.y;
		// Fades linearly from opaque at age 0 to transparent at max age, e.g. age 0.25 of maxAge 1
		// gives alpha 0.75; with NO_MAX_AGE GetAgeFraction returns 0, so the label stays fully
		// opaque.
		label.alpha = 1.0f - GetAgeFraction();
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	FutileParticle API
	//////////////////////////////////////////////////////////////////////////////
	
	public virtual void Show(FContainer parent) {
		parent.AddChild(label);
	}
	
	public virtual void Hide() {
		label.RemoveFromContainer();
	}
	
	public virtual float GetScale() {
		return label.scale;	
	}
	
	public virtual void SetScale(float scale) {
		label.scale = scale;
	}
	
	public virtual void SetScale(float scaleX, float scaleY) {
		label.scaleX = scaleX;
		label.scaleY = scaleY;
	}
}
