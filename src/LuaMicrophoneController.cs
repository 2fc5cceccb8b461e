using System;
using System.IO;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Voice messages for Lua: records the microphone into a clip, hands the samples out as floats,
/// bytes or a WAV file, and plays recordings (its own, another's or received data) through its
/// AudioSource. Progress callbacks get (param, progress 0..1) as recording and playback advance.
/// </summary>
public class LuaMicrophoneController : MonoBehaviour
{
    public bool isInited;
    public bool IsMicrophoneActive;
    public int frequency = 8000;
    /// <summary>
    /// Longest recording, in seconds.
    /// </summary>
    public int maxClipLength = 30;
    /// <summary>
    /// Samples recorded so far.
    /// </summary>
    public int lastPosition;
    /// <summary>
    /// SaveAudio's file, under Application.persistentDataPath unless rooted.
    /// </summary>
    public string saveFileName = "voice.wav";
    public LuaFunction _onRecordProgress;
    public object _recordParam;
    public LuaFunction _onPlayProgress;
    public object _playParam;

    AudioClip recordClip;
    AudioClip dataClip;
    bool reportPlay;

    public AudioSource audio { get; private set; }

    public void Init()
    {
        if (isInited)
        {
            return;
        }
        audio = GetComponent<AudioSource>();
        if (audio == null)
        {
            audio = gameObject.AddComponent<AudioSource>();
        }
        isInited = true;
    }

    /// <summary>
    /// Drops the last recording and records anew, up to maxClipLength seconds.
    /// </summary>
    public bool StartRecord()
    {
        Init();
        StopAudio();
        ReleaseClip();
        recordClip = Microphone.Start(null, false, maxClipLength, frequency);
        IsMicrophoneActive = recordClip != null && Microphone.IsRecording(null);
        return IsMicrophoneActive;
    }

    /// <summary>
    /// Ends the recording and keeps only the samples recorded.
    /// </summary>
    public void StopRecord()
    {
        if (!IsMicrophoneActive)
        {
            return;
        }
        int recorded = Microphone.IsRecording(null) ? Microphone.GetPosition(null) : recordClip.samples;
        Microphone.End(null);
        IsMicrophoneActive = false;
        lastPosition = recorded;
        AudioClip full = recordClip;
        recordClip = null;
        if (recorded > 0)
        {
            float[] data = new float[recorded * full.channels];
            full.GetData(data, 0);
            recordClip = AudioClip.Create("Record", recorded, full.channels, full.frequency, false);
            recordClip.SetData(data, 0);
        }
        Destroy(full);
    }

    void Update()
    {
        if (IsMicrophoneActive)
        {
            if (!Microphone.IsRecording(null))
            {
                // The clip is full: maxClipLength reached.
                lastPosition = recordClip.samples;
                Report(_onRecordProgress, _recordParam, 1f);
                StopRecord();
            }
            else
            {
                int position = Microphone.GetPosition(null);
                if (position != lastPosition)
                {
                    lastPosition = position;
                    Report(_onRecordProgress, _recordParam, (float)position / recordClip.samples);
                }
            }
        }
        if (reportPlay)
        {
            if (audio.isPlaying)
            {
                Report(_onPlayProgress, _playParam, audio.time / audio.clip.length);
            }
            else
            {
                reportPlay = false;
                Report(_onPlayProgress, _playParam, 1f);
            }
        }
    }

    void Report(LuaFunction callback, object param, float progress)
    {
        if (callback != null)
        {
            callback.Call(param, progress);
        }
    }

    public void RegisterRecordProgress(LuaFunction callback, object param)
    {
        _onRecordProgress = callback;
        _recordParam = param;
    }

    public void RegisterPlayProgress(LuaFunction callback, object param)
    {
        _onPlayProgress = callback;
        _playParam = param;
    }

    /// <summary>
    /// The recording's samples (channels interleaved); empty without one.
    /// </summary>
    public float[] GetFloatClipData()
    {
        if (recordClip == null)
        {
            return new float[0];
        }
        float[] data = new float[recordClip.samples * recordClip.channels];
        recordClip.GetData(data, 0);
        return data;
    }

    /// <summary>
    /// The samples as 4-byte floats.
    /// </summary>
    public byte[] GetClipData()
    {
        float[] data = GetFloatClipData();
        byte[] bytes = new byte[data.Length * 4];
        Buffer.BlockCopy(data, 0, bytes, 0, bytes.Length);
        return bytes;
    }

    /// <summary>
    /// The samples as 16-bit PCM (little-endian), the form PlayConvertClipData takes.
    /// </summary>
    public byte[] GetConvertData()
    {
        float[] data = GetFloatClipData();
        byte[] bytes = new byte[data.Length * 2];
        for (int i = 0; i < data.Length; i++)
        {
            short s = (short)(Mathf.Clamp(data[i], -1f, 1f) * short.MaxValue);
            bytes[i * 2] = (byte)s;
            bytes[i * 2 + 1] = (byte)(s >> 8);
        }
        return bytes;
    }

    /// <summary>
    /// The recording as a 16-bit PCM WAV file; empty without one.
    /// </summary>
    public byte[] GetWAVBytes()
    {
        if (recordClip == null)
        {
            return new byte[0];
        }
        byte[] pcm = GetConvertData();
        int channels = recordClip.channels;
        int rate = recordClip.frequency;
        using (MemoryStream stream = new MemoryStream(44 + pcm.Length))
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
            writer.Write(new[] { 'R', 'I', 'F', 'F' });
            writer.Write(36 + pcm.Length);
            writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)channels);
            writer.Write(rate);
            writer.Write(rate * channels * 2);
            writer.Write((short)(channels * 2));
            writer.Write((short)16);
            writer.Write(new[] { 'd', 'a', 't', 'a' });
            writer.Write(pcm.Length);
            writer.Write(pcm);
            return stream.ToArray();
        }
    }

    public void PlayRecord()
    {
        StopRecord();
        PlayAudioClip(recordClip);
    }

    /// <summary>
    /// Plays received samples: channelSample samples per channel at sampleRate, at most maxLength
    /// seconds of them.
    /// </summary>
    public void PlayClipData(float[] clipData, int channel, int sampleRate, int channelSample, int maxLength)
    {
        int length = Math.Min(Math.Min(channelSample, maxLength * sampleRate), clipData.Length / Math.Max(channel, 1));
        if (length <= 0 || channel <= 0)
        {
            Debug.LogWarning("PlayClipData: no samples to play");
            return;
        }
        float[] data = new float[length * channel];
        Array.Copy(clipData, data, data.Length);
        if (dataClip != null)
        {
            Destroy(dataClip);
        }
        dataClip = AudioClip.Create("ClipData", length, channel, sampleRate, false);
        dataClip.SetData(data, 0);
        PlayAudioClip(dataClip);
    }

    /// <summary>
    /// Plays GetConvertData's 16-bit mono samples, at this controller's frequency.
    /// </summary>
    public void PlayConvertClipData(byte[] clipData)
    {
        float[] data = new float[clipData.Length / 2];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = (short)(clipData[i * 2] | clipData[i * 2 + 1] << 8) / (float)short.MaxValue;
        }
        PlayClipData(data, 1, frequency, data.Length, maxClipLength);
    }

    public void PlayClipFromOther(LuaMicrophoneController other)
    {
        PlayAudioClip(other.GetClip());
    }

    public void PlayAudioClip(AudioClip clip)
    {
        Init();
        if (clip == null)
        {
            return;
        }
        audio.Stop();
        audio.clip = clip;
        audio.Play();
        reportPlay = true;
    }

    public void StopAudio()
    {
        if (audio != null)
        {
            audio.Stop();
        }
        reportPlay = false;
    }

    public bool IsPlaying()
    {
        return audio != null && audio.isPlaying;
    }

    public void SetVolume(float pctVolume)
    {
        Init();
        audio.volume = pctVolume;
    }

    /// <summary>
    /// The volume saved under key; full when none is saved.
    /// </summary>
    public void SetVolumeFromPlayPrefs(string key)
    {
        SetVolume(PlayerPrefs.GetFloat(key, 1f));
    }

    /// <summary>
    /// Writes the recording as a WAV file to saveFileName.
    /// </summary>
    public void SaveAudio()
    {
        string path = Path.Combine(Application.persistentDataPath, saveFileName);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, GetWAVBytes());
    }

    public AudioClip GetClip()
    {
        return recordClip;
    }

    /// <summary>
    /// Ends any recording and drops the recorded clip.
    /// </summary>
    public void ReleaseClip()
    {
        if (IsMicrophoneActive)
        {
            Microphone.End(null);
            IsMicrophoneActive = false;
        }
        if (recordClip != null)
        {
            Destroy(recordClip);
            recordClip = null;
        }
        lastPosition = 0;
    }

    void OnDestroy()
    {
        ReleaseClip();
    }
}
