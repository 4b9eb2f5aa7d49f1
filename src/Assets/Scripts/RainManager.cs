using System.Collections.Generic;
using UnityEngine;

/**
 * Manages the lifetimes of raindrops. Seemed no need to set max ages, and 
 * using bounding boxes to delete them ensures that a reasonable number of
 * hundreds at max spawn per particle manager.
 */
public class RainManager : FContainer {
	public static RainManager INSTANCE = new RainManager();
	
	/// Maximum number of raindrops in existence.
	public const int MAX_RAINDROPS = 100;

	private List<Rain> liveParticleList;

	private List<Rain> deadParticleList;
	
	private Rect rainRect;
	private float rainMinY;
	
	//////////////////////////////////////////////////////////////////////////////
	//	CONSTRUCTORS
	//////////////////////////////////////////////////////////////////////////////
	
	protected RainManager() {
		liveParticleList = new List<Rain>();
		deadParticleList = new List<Rain>();
	}
	
	public void SetRainRect(Rect rainRect) {
		this.rainRect = rainRect;
		// Drops are recycled a tenth of the rect's height below it. For y 0..300, rainMinY is -30.
		rainMinY = rainRect.yMin - rainRect.height / 10.0f;
	}
	
	/**
	 * @param baseScale average raindrop scale
	 * @param baseSpeed average raindrop speed
	 * @param angleDegrees angle in degrees from the current heading that the
	 * 		raindrop should fall (mod 360)
	 */
	public void AddRaindrop(float baseScale, float baseSpeed, float angleDegrees) {
		float minSpawnX = rainRect.xMin;
		float maxSpawnX = rainRect.xMax;
		
		// Depending on angle, we can have drops spawn outsie of view box.
		float xOffset = Mathf.Tan(angleDegrees / Vector2Utils.RADIANS_TO_DEGREES) * rainRect.height;
		if (xOffset > 0) {
			maxSpawnX += xOffset;	// Spans the sign of angle
		}
		else {
			minSpawnX += xOffset;
		}

		
		float scaleFactor = Random.Range(1.0f, 3.0f);
		float scale = baseScale * scaleFactor;
		// Size and speed share one factor in 1..3, so bigger drops move faster.
		float speed = baseSpeed * scaleFactor;
		float x = Random.Range(minSpawnX, maxSpawnX);
		float y = rainRect.yMax;
		Rain raindrop = GetRaindrop();
		if (raindrop != null) {
			raindrop.SetPosition(x, y);
			// Angle 0 gives velocity (0, speed). No force is applied, so a drop reaches rainMinY
			// only when its y velocity is negative.
			raindrop.SetVelocity(
				Mathf.Sin(angleDegrees / Vector2Utils.RADIANS_TO_DEGREES) * speed, 
				Mathf.Cos(angleDegrees / Vector2Utils.RADIANS_TO_DEGREES) * speed);
			// Drops never expire by age. Update removes them only by position.
			raindrop.SetMaxAge(NewtonianParticle.NO_MAX_AGE);
			raindrop.SetScale(scale);
			raindrop.Show(this);
		}
	}
	
	/**
	 * Updates all raindrops.
	 */
	public void Update(float seconds) {
		int size = liveParticleList.Count;
		for (int i = 0; i < size; i++) {
			Rain raindrop = liveParticleList[i];
			// No force is ever set on a raindrop, so it moves at its spawn velocity.
			raindrop.Update(seconds);
			
			if (raindrop.GetPosition().y < rainMinY) {
				raindrop.Hide();
				liveParticleList.RemoveAt(i);
				deadParticleList.Add(raindrop);
				// Steps back so the drop shifted into slot i is visited and the loop stays within
				// the shortened list.
				--i;
				--size;
			}
		}
	}
	
	private Rain GetRaindrop() {
		Rain raindrop = null;
		
		// Recycle a raindrop if one exists.
		if (deadParticleList.Count > 0) {
			raindrop = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			raindrop.Start();
			liveParticleList.Add(raindrop);
		}
		// Make a new one!
		else if (liveParticleList.Count < MAX_RAINDROPS) {
			raindrop = new Rain();
			liveParticleList.Add(raindrop);
		}
		// Reached max.
		else {
			raindrop = null;
		}
		
		return raindrop;
	}
}
