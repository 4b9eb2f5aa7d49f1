using UnityEngine;

/**
 * Simple implementation of a roiling smoke cloud. Abides by the laws of 
 * physics and does not amount to much to look at. 
 */
public class Smoke : FSpriteParticle {
	//////////////////////////////////////////////////////////////////////////////
	//	Fields
	//////////////////////////////////////////////////////////////////////////////
	protected static Color[] smokeColours;
	
	/// <summary>
	/// These hold the requested scale. The sprite's actual scale is derived from them and the age
	/// on every Update.
	/// </summary>
	protected float baseScaleX;
	protected float baseScaleY;

	
	//////////////////////////////////////////////////////////////////////////////
	//	Constructors
	//////////////////////////////////////////////////////////////////////////////
	
	public Smoke() : base("smoke") {
		SetMass(1.0f);
	}
	
	static Smoke() {
		// The order must follow the age bands in Update: index 0 for the youngest and 9 for the
		// final fade.
		smokeColours = new Color[]{
			new Color(1.0f, 1.0f, 0.8f, 1.0f),	// Super bright heat wave
			new Color(1.0f, 1.0f, 0.4f, 1.0f),	// Super bright, with hint of orange
			new Color(0.8f, 0.5f, 0.0f, 1.0f),	// Orange, but still bright
			new Color(0.5f, 0.0f, 0.0f, 1.0f),	// Red smoke
			new Color(0.1f, 0.1f, 0.1f, 1.0f),	// Inky Black
			new Color(0.3f, 0.3f, 0.3f, 1.0f),	// Darkish gray
			new Color(0.5f, 0.5f, 0.5f, 1.0f),	// Mild gray
			new Color(0.7f, 0.7f, 0.7f, 1.0f),	// Light-medium gray
			new Color(0.9f, 0.9f, 0.9f, 1.0f),	// Almost white
			new Color(1.0f, 1.0f, 1.0f, 1.0f),	// White
		};
	}
	
	//////////////////////////////////////////////////////////////////////////////
	//	Methods
	//////////////////////////////////////////////////////////////////////////////
	
	public override void Start() {
		base.Start();
		// Resets the sprite to its smallest size, 0.02 times the base scale.
		SetScaleForAge(0);
	}
	
	public override float GetScale() {
		// Returns the requested scale, not the sprite's current age-based scale.
		return baseScaleX;	
	}
	
	public override void SetScale(float scale) {
		baseScaleX = scale;
		// Only the base is recorded. The sprite changes at the next Start or Update.
		baseScaleY = scale;
	}
	
	public override void SetScale(float scaleX, float scaleY) {
		baseScaleX = scaleX;
		baseScaleY = scaleY;
	}
	
	public override void Update(float seconds) {
		base.Update(seconds);
		// With NO_MAX_AGE the fraction stays 0, so the smoke keeps the first colour and the
		// smallest size.
		float age = GetAgeFraction();
		float maxAlpha = 0.6f;
		// Alpha is reset every frame. Only the final band lowers it.
		_sprite.alpha = maxAlpha;
		// Bands are inclusive at their upper edge and the first match wins, so 0.05 still gets
		// colour 0.
		if (age <= 0.05f) {
			// Super bright heat wave
			_sprite.color = smokeColours[0];
		}
		else if (age <= 0.1f) {
			// Super bright, with hint of orange
			_sprite.color = smokeColours[1];
		}
		else if (age <= 0.15f) {
			// Orange, but still bright
			_sprite.color = smokeColours[2];
		}
		else if (age <= 0.2f) {
			// Red smoke
			_sprite.color = smokeColours[3];
		}
		else if (age <= 0.3f) {
			_sprite.color = smokeColours[4];
		}
		else if (age <= 0.4f) {
			_sprite.color = smokeColours[5];
		}
		else if (age <= 0.5f) {
			_sprite.color = smokeColours[6];
		}
		else if (age <= 0.6f) {
			_sprite.color = smokeColours[7];
		}
		else if (age <= 0.7f) {
			_sprite.color = smokeColours[8];
		}
		else{
			_sprite.color = smokeColours[9];
			// Fades linearly from 0.6 at fraction 0.7 to 0 at 1.0. At 0.85 the alpha is 0.3.
			float alpha = maxAlpha * (1.0f - (age - 0.7f) / (0.3f));
			_sprite.alpha = alpha;
		}
		
		SetScaleForAge(age);
	}
	
	protected void SetScaleForAge(float ageFraction) {
		// Growth is quadratic in age: fraction 0 gives 0.02, 0.5 gives 0.145, and 1.0 gives 0.52.
		float scaleFactor = ageFraction * ageFraction * 0.5f + 0.02f;
		_sprite.scaleX = baseScaleX * scaleFactor;
		_sprite.scaleY = baseScaleY * scaleFactor;
	}
	
}
