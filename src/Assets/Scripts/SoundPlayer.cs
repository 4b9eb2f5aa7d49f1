/*
 * Effects share one AudioSource through PlayOneShot. Each loop gets its own AudioSource, reused
 * from the idle list when one is free, and is known by an integer id. Delayed clips and loop fades
 * both advance in Update. Update moves each loop's fade toward 0 or 1 at fadeSpeed per second and
 * frees a stopping loop's source once it has faded out. Awake creates the effect source, so it
 * must run before Play.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * Plays the game's sounds: sound effects, at once or after a delay, and
 * looping music that can fade in and out. The sound and music mutes and
 * volumes of Preferences are applied on every frame, so a change to them is
 * heard at once.
 */
public class SoundPlayer : MonoBehaviour
{
	/// <summary>
	/// volume is the caller's level and fade a 0 to 1 multiplier. fadeSpeed is the change in fade
	/// per second, positive when fading in and negative when fading out. stopping marks a fade-out
	/// that ends in release.
	/// </summary>
	protected class Loop
	{
		public int id;
		public AudioSource source;
		public float volume;
		public float fade = 1.0f;
		public float fadeSpeed;
		public bool stopping;
	}

	protected AudioSource effectSource;
	protected List<Loop> loopList = new List<Loop>();
	protected List<AudioSource> idleSourceList = new List<AudioSource>();
	protected List<DelayedAudioClip> delayedList = new List<DelayedAudioClip>();
	/// <summary>
	/// Starts at 1 and goes up by one for each StartLoop.
	/// </summary>
	protected int nextLoopId = 1;

	void Awake()
	{
		effectSource = gameObject.AddComponent<AudioSource>();
	}

	public void Play(string soundResourceId)
	{
		Play(soundResourceId, 1.0f);
	}

	public void Play(string soundResourceId, float volume)
	{
		// Muted effects are dropped, not queued, so a delayed clip that falls due while sound is
		// muted is lost.
		if (soundResourceId == null || Preferences.IsMuteSound())
		{
			return;
		}
		effectSource.PlayOneShot(Resources.Load<AudioClip>(soundResourceId), volume * Preferences.GetVolume());
	}

	public void PlayDelayed(DelayedAudioClip delayedAudioClip)
	{
		PlayDelayed(delayedAudioClip.soundResourceId, delayedAudioClip.delaySeconds, delayedAudioClip.volume);
	}

	public void PlayDelayed(string soundResourceId, float delaySeconds)
	{
		PlayDelayed(soundResourceId, delaySeconds, 1.0f);
	}

	public void PlayDelayed(string soundResourceId, float delaySeconds, float volume)
	{
		// A delay of zero or less plays at once and is not queued.
		if (delaySeconds <= 0.0f)
		{
			Play(soundResourceId, volume);
			return;
		}
		DelayedAudioClip delayed = new DelayedAudioClip();
		delayed.soundResourceId = soundResourceId;
		delayed.delaySeconds = delaySeconds;
		delayed.volume = volume;
		delayedList.Add(delayed);
	}

	public void CancelAllDelayed()
	{
		delayedList.Clear();
	}

	public int StartLoop(string soundResourceId, bool fade, float fadeSeconds)
	{
		return StartLoop(soundResourceId, fade, fadeSeconds, 1.0f);
	}

	/**
	 * Starts a looping sound (music) and returns its id, for StopLoop.
	 */
	public int StartLoop(string soundResourceId, bool fade, float fadeSeconds, float volume)
	{
		Loop loop = new Loop();
		loop.id = nextLoopId++;
		loop.volume = volume;
		// A fading loop starts silent; fadeSeconds 2 gives fadeSpeed 0.5, so it reaches full
		// volume after 2 seconds of Update.
		if (fade && fadeSeconds > 0.0f)
		{
			loop.fade = 0.0f;
			loop.fadeSpeed = 1.0f / fadeSeconds;
		}
		// A source freed by a stopped loop is reused before another component is added to the
		// GameObject.
		if (idleSourceList.Count > 0)
		{
			loop.source = idleSourceList[0];
			idleSourceList.RemoveAt(0);
		}
		else
		{
			loop.source = gameObject.AddComponent<AudioSource>();
		}
		loop.source.clip = Resources.Load<AudioClip>(soundResourceId);
		loop.source.loop = true;
		loop.source.volume = GetLoopVolume(loop);
		loop.source.Play();
		loopList.Add(loop);
		return loop.id;
	}

	public void StopLoop(int loopId, bool fade, float fadeSeconds)
	{
		for (int i = 0; i < loopList.Count; i++)
		{
			if (loopList[i].id == loopId)
			{
				// An unknown or already stopped id finds no match and does nothing.
				StopLoop(loopList[i], fade, fadeSeconds);
				return;
			}
		}
	}

	public void StopAllLoops(bool fade, float fadeSeconds)
	{
		// Iterates a copy, since StopLoop can remove entries from loopList.
		foreach (Loop loop in loopList.ToArray())
		{
			StopLoop(loop, fade, fadeSeconds);
		}
	}

	protected void StopLoop(Loop loop, bool fade, float fadeSeconds)
	{
		// A fading stop keeps the loop in loopList; Update releases it once fade reaches 0.
		if (fade && fadeSeconds > 0.0f)
		{
			loop.stopping = true;
			loop.fadeSpeed = -1.0f / fadeSeconds;
		}
		else
		{
			loop.source.Stop();
			loopList.Remove(loop);
			idleSourceList.Add(loop.source);
		}
	}

	protected float GetLoopVolume(Loop loop)
	{
		if (Preferences.IsMuteMusic())
		{
			return 0.0f;
		}
		return loop.volume * loop.fade * Preferences.GetMusicVolume();
	}

	void Update()
	{
		float seconds = Time.deltaTime;
		// Iterates a copy so that clips falling due can be removed from delayedList inside the
		// loop.
		foreach (DelayedAudioClip delayed in delayedList.ToArray())
		{
			delayed.delaySeconds -= seconds;
			if (delayed.delaySeconds <= 0.0f)
			{
				delayedList.Remove(delayed);
				Play(delayed.soundResourceId, delayed.volume);
			}
		}

		foreach (Loop loop in loopList.ToArray())
		{
			// The clamp keeps fade between 0 and 1, so a finished fade-in rests at 1 while
			// fadeSpeed stays positive.
			loop.fade = Mathf.Clamp(loop.fade + loop.fadeSpeed * seconds, 0.0f, 1.0f);
			if (loop.stopping && loop.fade <= 0.0f)
			{
				StopLoop(loop, false, 0.0f);
			}
			else
			{
				loop.source.volume = GetLoopVolume(loop);
			}
		}
	}
}
