/**
 * Models a physical object that has position, velocity, acceleration, is 
 * affected by forces, and has mass. Also supports physics methods that
 * allow the forces that act upon the object to modify its trajectory
 * according to Newton's laws of motion.
 */
using UnityEngine;

public class NewtonianObject : DynamicObject {
	//////////////////////////////////////////////////////////////////////////////
	//	Fields
	//////////////////////////////////////////////////////////////////////////////
	
	protected Vector2 _position;
	
	/// <summary>
	/// _mass and _oneOverMass change together, and only in SetMass.
	/// </summary>
	private float _mass;
	protected Vector2 _velocity;
	protected Vector2 _force;

	// Precalculate to get more speeeeeed.
	private float _oneOverMass;
	
	// Temporary value.
	private Vector2 _dv;
	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public NewtonianObject() {
		_position = new Vector2();
		// Going through SetMass also sets _oneOverMass to 1. Its default of 0 would make every
		// force and impulse have no effect.
		SetMass(1);
		_velocity = new Vector2();
		_force = new Vector2();
		// Scratch vector reused by ApplyImpulse and ApplyLawsOfMotion to hold the velocity change.
		_dv = new Vector2();
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Getters / Setters
	//////////////////////////////////////////////////////////////////////////////
	
	public virtual Vector2 GetPosition() {
		// Vector2 is a struct, so the caller gets a copy. Changing it does not move the object.
		return _position;
	}
	
	public virtual void SetPosition(Vector2 position) {
		_position.x = position.x;
		_position.y = position.y;
	}
	
	public virtual void SetPosition(float x, float y) {
		_position.x = x;
		_position.y = y;
	}
	
	public virtual float GetMass() {
		return _mass;
	}
	
	public virtual void SetMass(float mass) {
		// Zero or negative mass is ignored and the previous mass is kept. This also keeps 1/mass
		// finite.
		if (mass > 0) {
			_mass = mass;
			_oneOverMass = 1.0f / mass;
		}
	}
	
	public virtual Vector2 GetVelocity() {
		return _velocity;
	}
	
	public virtual void SetVelocity(Vector2 velocity) {
		_velocity.x = velocity.x;
		_velocity.y = velocity.y;
	}
	
	public virtual void SetVelocity(float vx, float vy) {
		_velocity.x = vx;
		_velocity.y = vy;
	}

	public virtual Vector2 GetForce() {
		return _force;
	}
	
	/**
	 * Sets the force that is currently applied to this object.
	 */
	public virtual void SetForce(Vector2 force) {
		// Replaces the whole force. Nothing clears it after a step, so it keeps acting until it is
		// set again.
		_force.x = force.x;
		_force.y = force.y;
	}
	
	public virtual void SetForce(float fx, float fy) {
		_force.x = fx;
		_force.y = fy;
	}
	
	/**
	 * Adds the specified force to the total amount of forcea applied to this
	 * object.
	 */
	public virtual void AddForce(Vector2 force) {
		_force.x += force.x;
		_force.y += force.y;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Methods
	//////////////////////////////////////////////////////////////////////////////
	
	/**
	 * Instantly changes the velocity of this object by using force to determine
	 * the change.
	 */
	public virtual void ApplyImpulse(Vector2 impulse) {
		// Velocity jumps by impulse / mass. An impulse of (2, 0) on mass 0.5 adds 4 to x velocity.
		_dv.x = impulse.x * _oneOverMass;
		_dv.y = impulse.y * _oneOverMass;
		_velocity.x += _dv.x;
		_velocity.y += _dv.y;
	}
	
	/**
	 * Updates the dynamics of this object using Newton's laws of physics.
	 *
	 * @param time the amount of time during which the forces were applied.
	 */
	public virtual void ApplyLawsOfMotion(float elapsedTime) {
		// Calculate change in velocity
		_dv.x = (_force.x * elapsedTime) * _oneOverMass;
		// Velocity is updated before position, so position moves with the new velocity. With force
		// (0, -100), mass 1 and dt 0.1, velocity drops by 10 and position moves -1 from rest.
		_dv.y = (_force.y * elapsedTime) * _oneOverMass;
		_velocity.x += _dv.x;
		_velocity.y += _dv.y;
		
		// Change in position.
		_position.x += _velocity.x * elapsedTime;
		_position.y += _velocity.y * elapsedTime;
	}
}
