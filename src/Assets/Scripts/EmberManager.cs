using System.Collections.Generic;
using UnityEngine;

/**
 * Manages the lifetimes of embers that spwan at the specified location.
 */
public class EmberManager : FContainer {
	//////////////////////////////////////////////////////////////////////////////
	//  STATIC
	//////////////////////////////////////////////////////////////////////////////
	public static EmberManager INSTANCE = new EmberManager();
	
	//////////////////////////////////////////////////////////////////////////////
	//  Fields
	//////////////////////////////////////////////////////////////////////////////
	public const int MAX_PARTICLES = 100;

	/// <summary>
	/// Embers move between the live and dead lists. New ones are created only while none are dead
	/// and fewer than MAX_PARTICLES are live.
	/// </summary>
	protected List<Ember> liveParticleList;
	
	protected List<Ember> deadParticleList;
	
	protected float[] wind = new float[2];
	
	//////////////////////////////////////////////////////////////////////////////
	//  Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public EmberManager() {
		liveParticleList = new List<Ember>();
		deadParticleList = new List<Ember>();
		wind[0] = 0.0f;
		wind[1] = 0.0f;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//  Methods
	//////////////////////////////////////////////////////////////////////////////
	
	/**
	 * @param baseScale average ember scale
	 * @param baseSpeed average ember speed
	 */
	public void AddEmber(float baseScale, float x, float y, float baseSpeed) {
		float scaleFactor = Random.Range(0.6f, 1.4f);	// +-40%
		float scale = baseScale * scaleFactor;
		Ember ember = GetEmber();
		if (ember != null) {
			ember.SetPosition(x, y);
			// The initial velocity is along +y, scaled by the same factor as size. Update then
			// pulls it back with a -y force.
			ember.SetVelocity(0, baseSpeed * scaleFactor);
			// Embers expire by age (0.5 to 1.0 s) instead of by position, unlike ash and rain.
			ember.SetMaxAge(Random.Range(0.5f, 1.0f));
			ember.SetScale(scale);
			// Embers larger than the base (factor above 1) follow wind[1].
			if (scaleFactor > 1.0f) {
				ember.windIndex = 1;
			}
			else {
				ember.windIndex = 0;
			}
			ember.Show(this);
		}
	}
	
	/**
	 * Updates wind values maintaining relative consitency, but also adjusting
	 * the wind slightly with each call.
	 */
	public void AlterWind(float seconds) {
		// Past the limit the wind is halved, not clamped, so 4.6 becomes 2.3.
		wind[0] += Random.Range(-0.5f, 0.5f) * seconds * 20.0f;
		if (wind[0] > 4.0f || wind[0] < -4.0f) {
			wind[0] *= 0.5f;
		}
		
		wind[1] += Random.Range(-0.5f, 0.5f) * seconds * 25.0f;
		if (wind[1] > 5.0f || wind[1] < -5.0f) {
			wind[1] *= 0.5f;
		}
	}
	
	/**
	 * Updates all embers taking wind into account.
	 */
	public void Update(float seconds) {
		int size = liveParticleList.Count;
		for (int i = 0; i < size; i++) {
			Ember ember = liveParticleList[i];
			// Both forces scale with ember scale, so larger embers are pushed harder.
			float forceX = (ember.GetScale()) * wind[ember.windIndex] * 150.0f;
			float forceY = (ember.GetScale()) * -300.0f;
			ember.SetForce(forceX, forceY);
			ember.Update(seconds);
			
			// IsAlive turns false once age exceeds maxAge. The ember is hidden and pooled in the
			// same frame it expires.
			if (!ember.IsAlive()) {
				ember.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(ember);
				// Steps back so the ember shifted into slot i is processed and the loop stays
				// within the shortened list.
				--i;
				--size;
			}
		}
	}
	
	private Ember GetEmber() {
		Ember ember = null;
		
		// Recycle an ember if one exists.
		if (deadParticleList.Count > 0) {
			ember = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			// Start resets age so a recycled ember gets its full new max age.
			ember.Start();
			liveParticleList.Add(ember);
		}
		// Make a new one!
		else if (liveParticleList.Count < MAX_PARTICLES) {
			ember = new Ember();
			liveParticleList.Add(ember);
		}
		// Reached max.
		else {
			ember = null;
		}
		
		return ember;
	}
}
