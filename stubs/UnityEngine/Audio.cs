// Stand-in for Unity's audio: AudioClip (sample data in memory) and AudioSource (plays on frame time).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Samples are kept interleaved, channels per sample frame, as Unity hands them out.
    /// </summary>
    public class AudioClip : Object
    {
        float[] data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public float length
        {
            get { return frequency == 0 ? 0f : (float)samples / frequency; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0 || channels <= 0 || frequency <= 0)
            {
                throw new ArgumentException("Length of created clip must be larger than 0");
            }
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.samples = lengthSamples;
            clip.channels = channels;
            clip.frequency = frequency;
            clip.data = new float[lengthSamples * channels];
            return clip;
        }

        /// <summary>
        /// Reads data.Length values from sample frame offsetSamples, wrapping round to the start.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            if (this.data.Length == 0)
            {
                return false;
            }
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = this.data[(start + i) % this.data.Length];
            }
            return true;
        }

        /// <summary>
        /// Writes data from sample frame offsetSamples, wrapping round to the start.
        /// </summary>
        public bool SetData(float[] data, int offsetSamples)
        {
            if (this.data.Length == 0)
            {
                return false;
            }
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++)
            {
                this.data[(start + i) % this.data.Length] = data[i];
            }
            return true;
        }
    }

    /// <summary>
    /// Playing ends once the clip's length has passed in frame time.
    /// </summary>
    public class AudioSource : Behaviour
    {
        bool playing;
        float startedAt;

        public AudioClip clip;
        public float volume = 1f;
        public bool playOnAwake = true;

        public void Play()
        {
            playing = clip != null;
            startedAt = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }

        public bool isPlaying
        {
            get
            {
                if (playing && (clip == null || Time.time - startedAt >= clip.length))
                {
                    playing = false;
                }
                return playing;
            }
        }

        /// <summary>
        /// The playback position in seconds; 0 when not playing.
        /// </summary>
        public float time
        {
            get { return isPlaying ? Time.time - startedAt : 0f; }
        }
    }
}
