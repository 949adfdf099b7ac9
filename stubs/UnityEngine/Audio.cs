// Stand-in for Unity's audio: nothing is heard. AudioSource keeps its clip, volume, loop and pitch,
// reports isPlaying, and its time advances while playing (wrapping when looping).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool loop { get; set; }
        bool playing, paused;
        float startTime, offset;
        /// <summary>The clips played as one-shots, in order, for a listener that checks them.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public bool isPlaying
        {
            get
            {
                if (!playing || paused) return false;
                if (!loop && clip != null && Elapsed >= clip.length) playing = false;
                return playing;
            }
        }
        float Elapsed => offset + (Time.time - startTime) * pitch;
        public float time
        {
            get
            {
                if (!playing) return offset;
                var t = paused ? offset : Elapsed;
                var len = clip != null ? clip.length : 0;
                if (len > 0) t = loop ? t % len : Mathf.Min(t, len);
                return t;
            }
            set { offset = value; startTime = Time.time; }
        }
        public void Play() { playing = true; paused = false; offset = 0; startTime = Time.time; }
        public void Stop() { playing = false; paused = false; offset = 0; }
        public void Pause() { if (playing && !paused) { offset = Elapsed; paused = true; } }
        public void UnPause() { if (paused) { paused = false; startTime = Time.time; } }
        public void PlayOneShot(AudioClip c) => oneShots.Add(c);
        public void PlayOneShot(AudioClip c, float volumeScale) => oneShots.Add(c);
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioReverbFilter : Behaviour { }
}
