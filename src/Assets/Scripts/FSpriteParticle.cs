/*
 * Backs the FutileParticle interface with a single FSprite: NewtonianParticle holds position and
 * motion, and the sprite copies that position whenever it is set directly or advanced by Update.
 * Show and Hide add the sprite to a container or remove it, and scale is stored on the sprite
 * itself, so a subclass that keeps its own scale has to override the scale methods.
 */
using UnityEngine;

/**
 * Simply implements some basic methods for the FutileParticle interface using
 * NewtonianParticle.
 */
public class FSpriteParticle : NewtonianParticle, FutileParticle {
	//////////////////////////////////////////////////////////////////////////////
	//	Fields
	//////////////////////////////////////////////////////////////////////////////
	
	protected FSprite _sprite;
	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public FSpriteParticle(string elementName) {
		_sprite = new FSprite(elementName);
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Getters / Setters
	//////////////////////////////////////////////////////////////////////////////
	
	public FSprite sprite {
		get { return _sprite; }
	}
	
	public override void SetPosition(Vector2 position) {
		base.SetPosition(position);
		// Copying here places the sprite correctly before the first Update, e.g. right after a
		// manager spawns a particle at a new spot.
		_sprite.x = position.x;
		_sprite.y = position.y;
	}
	
	public override void SetPosition(float x, float y) {
		base.SetPosition(x, y);
		// Reads back from _position so the sprite matches exactly what the base setter stored.
		_sprite.x = _position.x;
		_sprite.y = _position.y;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//  Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public override void Update(float seconds) {
		base.Update(seconds);
		
		// Sync sprite position with NewtonianParticle position.
		_sprite.x = _position.x;
		_sprite.y = _position.y;
	}
	
	public FSprite GetSprite() {
		return _sprite;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	FutileParticle Interface Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public virtual void Show(FContainer parent) {
		parent.AddChild(_sprite);
	}
	
	public virtual void Hide() {
		_sprite.RemoveFromContainer();
	}
	
	public virtual float GetScale() {
		return _sprite.scale;
	}
	
	public virtual void SetScale(float scale) {
		_sprite.scale = scale;
	}
	
	public virtual void SetScale(float scaleX, float scaleY) {
		_sprite.scaleX = scaleX;
		_sprite.scaleY = scaleY;
	}
}
