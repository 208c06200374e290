// Stand-in for the Unity engine's audio: clips, sources and the listener. No sound is output; a
// source records what it played and counts as playing for the clip's length.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		float playingUntil = -1f;

		/// <summary>Not a Unity API: every clip this source was asked to play, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public bool isPlaying
		{
			get { return clip != null && (loop ? playingUntil >= 0 : Time.realtimeSinceStartup < playingUntil); }
		}

		public void Play()
		{
			if (clip == null) return;
			played.Add(clip);
			playingUntil = Time.realtimeSinceStartup + clip.length;
		}
		public void PlayOneShot(AudioClip oneShot) { played.Add(oneShot); }
		public void PlayOneShot(AudioClip oneShot, float volumeScale) { played.Add(oneShot); }
		public void Stop() { playingUntil = -1f; }
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}
}

namespace UnityEngine.Audio
{
	/// <summary>The Audio namespace is imported by some scripts; none of its types are used.</summary>
	internal static class Unused { }
}
