// Stand-in for UnityEngine.AudioSource (Unity is not rebuilt here; there is no sound device). It plays
// nothing, but keeps what it is playing and at what volume, and notes each sound started, so that the
// host can tell what would be heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		static readonly List<string> startedSounds = new List<string>();
		static readonly List<AudioSource> sources = new List<AudioSource>();

		public AudioSource()
		{
			sources.Add(this);
		}

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Note(clip, volume);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// A one-shot sound: heard once, at this source's volume scaled by the given one.
		public void PlayOneShot(AudioClip oneShotClip, float volumeScale)
		{
			Note(oneShotClip, volume * volumeScale);
		}

		static void Note(AudioClip playedClip, float playedVolume)
		{
			startedSounds.Add(Describe(playedClip, playedVolume) + ")");
		}

		// For the host: what the sources of the running game are playing now, with their volumes.
		public static List<string> DescribePlaying()
		{
			List<string> playing = new List<string>();
			sources.RemoveAll(source => source == null);
			foreach (AudioSource source in sources) {
				if (source.isPlaying) {
					playing.Add(Describe(source.clip, source.volume) + (source.loop ? ", looping)" : ")"));
				}
			}
			return playing;
		}

		static string Describe(AudioClip playedClip, float playedVolume)
		{
			return (playedClip == null ? "(no clip)" : playedClip.name) + " (volume " + playedVolume.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
		}

		// For the host: the sounds started since the last call.
		public static List<string> TakeStartedSounds()
		{
			List<string> taken = new List<string>(startedSounds);
			startedSounds.Clear();
			return taken;
		}
	}
}
