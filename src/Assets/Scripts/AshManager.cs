using System.Collections.Generic;
using UnityEngine;

/**
 * Manages the lifetimes of ash flakes and wind at an ash source.
 */
public class AshManager : FContainer {
	/// <summary>
	/// Shared instance used through INSTANCE. The constructor is protected, so no other instance
	/// can be made from outside.
	/// </summary>
	public static AshManager INSTANCE = new AshManager();
	
	public const int MAX_ASHFLAKES = 100;

	/// <summary>
	/// Flakes move between these two lists and are never discarded. New flakes are created only
	/// while the dead list is empty and fewer than MAX_ASHFLAKES are live, so the total never
	/// exceeds MAX_ASHFLAKES.
	/// </summary>
	protected List<Ashflake> liveParticleList;
	
	protected List<Ashflake> deadParticleList;
	
	protected Rect ashRect;
	
	protected float ashMinY;
	
	protected float[] wind = new float[2];

	
	//////////////////////////////////////////////////////////////////////////////
	//  Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	protected AshManager() {
		liveParticleList = new List<Ashflake>();
		deadParticleList = new List<Ashflake>();
		wind[0] = 0.0f;
		wind[1] = 0.0f;
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//  Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public void SetAshRect(Rect ashRect) {
		this.ashRect = ashRect;
		// Flakes are recycled only after falling a tenth of the rect's height below it. For a rect
		// spanning y 0..200, ashMinY is -20.
		ashMinY = ashRect.yMin - ashRect.height / 10.0f;
	}
	
	/**
	 * @param baseScale average ash flake scale
	 * @param baseSpeed average ash flake speed
	 */
	public void AddAshflake(float baseScale, float baseSpeed) {
		// The spawn band is a quarter width wider on each side. For xMin 0 and width 400, x is
		// drawn from -100..500.
		float ashMinX = ashRect.xMin 	- ashRect.width / 4.0f;
		float ashMaxX = ashRect.xMax 	+ ashRect.width / 4.0f;
		
		float scaleFactor = Random.Range(1.0f, 3.0f);
		float scale = baseScale * scaleFactor;
		float x = Random.Range(ashMinX, ashMaxX);
		float y = ashRect.yMax;
		Ashflake ash = GetAshflake();
		if (ash != null) {
			ash.SetPosition(x, y);
			// Fall speed grows with scaleFactor, so a flake at factor 3 starts three times faster
			// than one at factor 1.
			ash.SetVelocity(0, -baseSpeed * scaleFactor);
			// With no max age the flake never dies by age. Update removes it only by position.
			ash.SetMaxAge(Ashflake.NO_MAX_AGE);
			ash.SetScale(scale);
			// Flakes above factor 2 (the upper half of 1..3) follow wind[1]. The rest follow
			// wind[0].
			if (scaleFactor > 2.0f) {
				ash.windIndex = 1;
			}
			else {
				ash.windIndex = 0;
			}
			
			// Larger flakes are more opaque: factor 1 gives 0.5 alpha and factor 3 gives 1.0.
			ash.GetSprite().alpha = (scaleFactor + 1) / 4.0f;
			ash.Show(this);
		}
	}
	
	/**
	 * Updates wind values maintaining relative consitency, but also adjusting
	 * the wind slightly with each call.
	 */
	public void AlterWind(float seconds) {
		// The step scales with seconds. Past ±4 the value is halved rather than clamped, so 4.6
		// becomes 2.3.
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
	 * Updates all ash flakes taking wind into account.
	 */
	public void Update(float seconds) {
		int size = liveParticleList.Count;
		for (int i = 0; i < size; i++) {
			Ashflake ember = liveParticleList[i];
			// windIndex must be 0 or 1, since it indexes the two-element wind array.
			float forceX = (ember.GetScale()) * wind[ember.windIndex] * 75.0f;
			float forceY = (ember.GetScale()) * -100.0f;
			ember.SetForce(forceX, forceY);
			ember.Update(seconds);
			
			if (ember.GetPosition().y < ashMinY) {
				ember.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(ember);
				// RemoveAt shifts later flakes down. Stepping back i and size makes the next pass
				// read the flake that moved into slot i and stay within the shortened list.
				--i;
				--size;
			}
		}
	}
	
	private Ashflake GetAshflake() {
		Ashflake ash = null;
		
		// Recycle an ash flake if one exists.
		if (deadParticleList.Count > 0) {
			ash = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			// Start resets the age of a recycled flake. A newly constructed flake skips Start and
			// begins at the field default.
			ash.Start();
			liveParticleList.Add(ash);
		}
		// Make a new one!
		else if (liveParticleList.Count < MAX_ASHFLAKES) {
			ash = new Ashflake();
			liveParticleList.Add(ash);
		}
		// Reached max.
		else {
			// Null tells AddAshflake to skip this spawn.
			ash = null;
		}
		
		return ash;
	}
}
