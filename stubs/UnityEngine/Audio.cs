// Stand-in for the host engine (Unity): clips have a length and no samples; a source is playing
// while its clip lasts in frame time, until Stop.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			AudioClip c = new AudioClip();
			c.name = name;
			c.length = (float)lengthSamples / frequency;
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		float endTime = float.MinValue;

		public bool isPlaying { get { return Time.time < endTime; } }

		public void Play() { endTime = clip == null ? float.MinValue : (loop ? float.MaxValue : Time.time + clip.length); }

		// Layers over what plays already; the source plays until the longer of the two ends.
		public void PlayOneShot(AudioClip c) { endTime = Math.Max(endTime, Time.time + c.length); }

		public void Stop() { endTime = float.MinValue; }

		// A new object at pos plays the clip once.
		public static void PlayClipAtPoint(AudioClip c, Vector3 pos, float volume) {
			GameObject go = new GameObject("One shot audio");
			go.transform.position = pos;
			AudioSource s = go.AddComponent<AudioSource>();
			s.clip = c;
			s.volume = volume;
			s.Play();
		}
	}
}
