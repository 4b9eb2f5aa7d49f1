/*
 * Emits bursts of pooled sparks, at most 100 live at once, as children of one shared container.
 * AddSparks fires each burst with random speed, heading and lifetime, and sets a downward force
 * once at spawn. Each frame Update advances live sparks and moves expired ones to the dead list
 * for reuse.
 */
using System.Collections.Generic;
using UnityEngine;

public class SparkManager : FContainer
{
	public const int MAX_SPARKS = 100;
	
	private const float SPARK_GRAVITY_Y = -300.0f;

	// -- begin singleton --
	public static SparkManager INSTANCE = new SparkManager();
	// -- end singleton --
	
	private List<Spark> liveParticleList;
	private List<Spark> deadParticleList;

	protected SparkManager ()
	{
		liveParticleList = new List<Spark>();
		deadParticleList = new List<Spark>();
	}

	public void AddSparks (float x, float y, float baseScale)
	{
		// Integer Random.Range excludes the upper bound, so each burst has 10 to 19 sparks.
		int count = Random.Range (10, 20);
		for (int index = 0; index < count; ++index)
		{
			float speed = 150.0f * baseScale;
			float newSpeed = Random.Range(speed, 3 * speed);
			// Before the shift by pi, 0 means straight up, since velocity is (sin, -cos) times
			// speed; headings within pi/4 of it are stretched up to 2 times, so 0.5 can become
			// 0.8, spreading sparks sideways.
			float direction = Random.Range(-Vector2Utils.THREE_QUARTERS_PI, Vector2Utils.THREE_QUARTERS_PI);
			// wider distribution in left/right directions
			if (direction > -Vector2Utils.QUARTER_PI && direction < Vector2Utils.QUARTER_PI)
			{
				direction *= Random.Range(1.0f, 2.0f);
			}
			direction += Vector2Utils.PI;
			
			Spark spark = GetSpark();
			
			spark.SetPosition(x, y);
			spark.SetVelocity(Mathf.Sin(direction) * newSpeed, -Mathf.Cos(direction) * newSpeed);
			spark.SetMaxAge(Random.Range(1.0f, 2.0f));
			spark.SetScale(0.4f * baseScale);
			spark.SetForce(0.0f, SPARK_GRAVITY_Y * baseScale);
			spark.Show(this);
		}
	}
	
	public void Update (float seconds)
	{
		int count = liveParticleList.Count;
		for (int index = 0; index < count; ++index)
		{
			Spark spark = liveParticleList[index];
			spark.Update(seconds);
			if (!spark.IsAlive())
			{
				spark.Hide();
				liveParticleList.RemoveAt(index);
				deadParticleList.Add(spark);
				index--;
				count--;
			}
		}
	}
	
	private Spark GetSpark ()
	{
		Spark spark = null;
		if (deadParticleList.Count > 0)
		{
			spark = deadParticleList[0];
			deadParticleList.RemoveAt(0);
			spark.Start();
			liveParticleList.Add(spark);
		}
		else if (liveParticleList.Count < MAX_SPARKS)
		{
			spark = new Spark();
			liveParticleList.Add(spark);
		}
		else
		{
			// Pool full: the oldest live spark is hidden and restarted, so the live list stays at
			// the cap.
			spark = liveParticleList[0];
			spark.Hide();
			liveParticleList.RemoveAt(0);
			spark.Start();
			liveParticleList.Add(spark);
		}
		
		return spark;
	}
}
