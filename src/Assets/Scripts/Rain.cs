/*
 * Raindrop particle with mass 0.5; setting velocity by components also rotates its sprite to the
 * velocity's angle plus 180 degrees.
 */
using UnityEngine;

/**
 * A particle that represents a raindrop.
 */
public class Rain : FSpriteParticle {
	//////////////////////////////////////////////////////////////////////////////
	//	CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	public Rain() : base("raindrop") {
		SetMass(0.5f);
	}
	
	public override void SetVelocity(float vx, float vy) {
		base.SetVelocity(vx, vy);
		_sprite.rotation = Vector2Utils.Angle(_velocity) + 180;
	}
}
