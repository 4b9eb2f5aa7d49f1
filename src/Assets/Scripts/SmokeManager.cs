/*
 * Pools smoke puffs, at most 100 live at once, as children of one shared container. AddSmoke draws
 * a puff from the pool with random speed, heading and lifetime. Each frame AlterWind drifts the
 * shared wind, then Update pushes live puffs and moves expired ones to the dead list.
 */
using System.Collections.Generic;
using UnityEngine;

public class SmokeManager : FContainer
{
	public const int MAX_PARTICLES = 100;
	
	private const float SMOKE_GRAVITY_Y = 5.0f;
	
	// -- begin singleton --
	public static SmokeManager INSTANCE = new SmokeManager();
	// -- end singleton --

	private List<Smoke> liveParticleList;
	private List<Smoke> deadParticleList;

	private float windForceX;

	public SmokeManager ()
	{
		liveParticleList = new List<Smoke>();
		deadParticleList = new List<Smoke>();
	}

	public Smoke AddSmoke (float x, float y, float scale)
	{
		// With scale 1 the speed is 2.5 to 7.5 in any direction, and the puff is drawn at scale
		// 10.
		float speed = 2.5f * scale;
		float newSpeed = Random.Range(speed, 3 * speed);
		float direction = Random.Range(0.0f, Vector2Utils.TWO_PI);
		
		Smoke smoke = GetSmoke();
		
		smoke.SetPosition(x, y);
		smoke.SetVelocity(Mathf.Sin(direction) * newSpeed, -Mathf.Cos(direction) * newSpeed);
		smoke.SetMaxAge(Random.Range(2.0f, 6.0f));
		smoke.SetScale(10.0f * scale);
        smoke.Show(this);
		
		return smoke;
	}
	
	public void AlterWind (float seconds)
	{
		// Random walk of at most 25 per second either way; once past 10 either way the wind is
		// halved, so 12 becomes 6.
		windForceX += Random.Range(-0.5f, 0.5f) * seconds * 50.0f;
		if (windForceX > 10.0f || windForceX < -10.0f)
		{
			windForceX *= 0.5f;
		}
	}

	public void Update(float seconds)
	{
		int count = liveParticleList.Count;
		for (int index = 0; index < count; ++index)
		{
			Smoke smoke = liveParticleList[index];
			float fluidForceX = 0 + windForceX * smoke.GetScale();
			float fluidForceY = SMOKE_GRAVITY_Y * smoke.GetScale();
			smoke.SetForce(fluidForceX, fluidForceY);
			smoke.Update(seconds);
			if (!smoke.IsAlive())
			{
				smoke.Hide();
				// Stepping index and count back revisits the slot that the next puff shifted into.
				liveParticleList.RemoveAt(index);
				deadParticleList.Add(smoke);
				index--;
				count--;
			}
		}
	}
	
	private Smoke GetSmoke ()
	{
		Smoke smoke = null;
		if (deadParticleList.Count > 0)
		{
			smoke = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			smoke.Start();
			liveParticleList.Add(smoke);
		}
		else if (liveParticleList.Count < MAX_PARTICLES)
		{
			smoke = new Smoke();
			smoke.Start();
			liveParticleList.Add(smoke);
		}
		else
		{
			// Pool full: the oldest live puff is hidden and restarted, so the live list never
			// grows past the cap.
			smoke = liveParticleList[0];
			smoke.Hide();
			liveParticleList.RemoveAt(0);
			smoke.Start();
			liveParticleList.Add(smoke);
		}
		
		return smoke;
	}
}
