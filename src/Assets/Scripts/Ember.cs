using UnityEngine;

/**
 * A particle that represents a burning ember flying away from a fire.
 */
public class Ember : FSpriteParticle {
	protected int _windIndex;
	
	// Light orange.
	private static Color COLOR = new Color(1, 0.8f, 0.5f, 1);
	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public Ember() : base("ember") {
		// The tint is set once here. Recycled embers keep it because Start does not touch colour.
		_sprite.color = COLOR;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Getters / Setters
	//////////////////////////////////////////////////////////////////////////////
	
	public int windIndex {
		get { return _windIndex; }
		set { _windIndex = value; }
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public override void Update(float seconds) {
		// base.Update advances age before the sprite sync, so the fade below uses this frame's
		// age. At half life the alpha is 1 - 0.25 = 0.75.
		base.Update(seconds);
		_sprite.x = _position.x;
		_sprite.y = _position.y;
			
		// The sprite is turned to face along the current velocity every frame.
		_sprite.rotation = Vector2Utils.Angle(_velocity);
		
		// Alpha fades based on x^2 not x.
		_sprite.alpha = 1.0f - GetAgeFraction() * GetAgeFraction();
	}
}
