using UnityEngine;



/**
 * A particle that obeys the laws of physics and interacts with the world
 * accordingly.
 */
public class NewtonianParticle : NewtonianObject, Particle {
	//////////////////////////////////////////////////////////////////////////////
	//	FIELDS
	//////////////////////////////////////////////////////////////////////////////
	
	/// Constant value indicating that a particle has no max age.
	public const float NO_MAX_AGE = -1.0f;

	/// <summary>
	/// maxAge defaults to 0. A particle never given a max age dies on its first update with
	/// positive seconds.
	/// </summary>
	protected float maxAge;
	protected float age;
	
	//////////////////////////////////////////////////////////////////////////////
	//	CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	
	public NewtonianParticle() {
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	METHODS
	//////////////////////////////////////////////////////////////////////////////
	
	/**
	 * Called when this particle becomes reused.
	 */
	public virtual void Start() {
		// Only age is reset. Position, velocity, force, scale and maxAge carry over from the
		// previous use, so callers set them after reuse.
		age = 0.0f;
	}
	
	/**
	 * Update this particle.
	 *
	 * @param seconds time since last update cycle.
	 */
	public virtual void Update(float seconds) {
		// Age advances before the check, so on the frame a particle passes maxAge it does not
		// move.
		age += seconds;
		if (IsAlive()) {
			ApplyLawsOfMotion(seconds);
		}
	}
	
	/**
	 * Get the maximum age in seconds that this particle will exist.
	 *
	 * @see NO_MAX_AGE
	 */
	public float GetMaxAge() {
		return maxAge;
	}
	
	/**
	 * Sets the maximum age in seconds that this particle will exist.
	 *
	 * @see NO_MAX_AGE
	 */
	public void SetMaxAge(float maxAge) {
		this.maxAge = maxAge;
	}
	
	/**
	 * Get the current age in seconds that this particle has existed.
	 */
	public float GetAge() {
		return age;
	}
	
	/**
	 * Sets the current age in seconds that this particle has existed.
	 */
	public void SetAge(float age) {
		this.age = age;
	}
	
	/**
	 * Returns age / maxAge. Returns 0 if maxAge is NO_MAX_AGE
	 */
	public virtual float GetAgeFraction() {
		// Exact comparison with the -1 sentinel. Only NO_MAX_AGE itself disables ageing.
		if (maxAge == NO_MAX_AGE)
			return 0.0f;
		// Age 0.3 with max 0.6 gives 0.5. Age can overshoot maxAge by one frame, so the fraction
		// can exceed 1.
		return age / maxAge;
	}
	
	/**
	 * Returns whether or not a particle should still be alive.
	 */
	public virtual bool IsAlive() {
		// The bound is inclusive, so a particle is still alive at exactly maxAge.
		return (maxAge == NO_MAX_AGE || age <= maxAge);
	}
}
