// Stands in for Unity's Microphone: records what it hears (samples the host or a test gives) into a clip as frame time passes.
using System;

namespace UnityEngine
{
    public sealed class Microphone
    {
        /// <summary>
        /// Stand-in only: the mono samples the microphone hears from the start of each recording, at
        /// the recording's frequency; silence after them.
        /// </summary>
        public static float[] input = new float[0];

        static AudioClip clip;
        static bool recording;
        static bool loop;
        static float startTime;
        static int written;

        /// <summary>
        /// A new clip of lengthSec seconds that fills from input as Time.time advances.
        /// </summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (lengthSec <= 0 || frequency <= 0)
            {
                Debug.LogError("Microphone.Start: length and frequency must be positive");
                return null;
            }
            clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            Microphone.loop = loop;
            startTime = Time.time;
            written = 0;
            recording = true;
            return clip;
        }

        public static void End(string deviceName)
        {
            Advance();
            recording = false;
        }

        public static bool IsRecording(string deviceName)
        {
            Advance();
            return recording;
        }

        /// <summary>
        /// The sample the recording writes next; 0 when not recording.
        /// </summary>
        public static int GetPosition(string deviceName)
        {
            Advance();
            return recording ? written % clip.samples : 0;
        }

        static void Advance()
        {
            if (!recording)
            {
                return;
            }
            int target = (int)Math.Round((Time.time - startTime) * clip.frequency);
            if (!loop && target >= clip.samples)
            {
                target = clip.samples;
            }
            while (written < target)
            {
                int offset = written % clip.samples;
                int count = Math.Min(target - written, clip.samples - offset);
                float[] chunk = new float[count];
                for (int i = 0; i < count; i++)
                {
                    int n = written + i;
                    chunk[i] = n < input.Length ? input[n] : 0f;
                }
                clip.SetData(chunk, offset);
                written += count;
            }
            if (!loop && written >= clip.samples)
            {
                recording = false;
            }
        }
    }
}
