/*
 * Lets callers play, stop or fetch an AudioSource by the name of its clip. Awake builds the lookup
 * table from the audioSources array and then applies the volumes stored in PlayerPrefs, using 1
 * when nothing is stored. Volume changes are applied per group, chosen by GameObject tag: one
 * group for bgmTag and one for audioTag. The array itself is built in the editor by the Create
 * Audio Source context menu.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class AudioDictionaries : MonoBehaviour
{
    public AudioClip[] audioClips;
    public AudioSource[] audioSources;
    /// <summary>
    /// Keyed by clip name, so each source needs its own clip with a unique name.
    /// </summary>
    public Dictionary<string, AudioSource> audioDicts = new Dictionary<string, AudioSource>();
    public string bgmTag = "BGM";
    public string audioTag = "Audio";
    public string bgmPlayerPrefs = "BGMVolume";
    public string audioPlayerPrefs = "AudioVolume";
    void Awake()
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            // Dictionary.Add throws on a duplicate key, so two sources with the same clip name
            // stop Awake here, before any volume is applied.
            audioDicts.Add(audioSources[i].clip.name, audioSources[i]);
        }
        // Runs after the table is built and uses the same audioSources array, so saved volumes
        // reach every tagged source when the scene starts.
        SetBGMVolume(PlayerPrefs.GetFloat(bgmPlayerPrefs, 1));
        SetAudioVolume(PlayerPrefs.GetFloat(audioPlayerPrefs, 1));
    }

    public void Play(string clipName)
    {
        AudioSource source = null;
        // An unknown clip name is ignored without an error; Stop behaves the same way.
        if (audioDicts.TryGetValue(clipName, out source))
        {
            source.Play();
        }
    }

    public void Stop(string clipName)
    {
        AudioSource source = null;
        if (audioDicts.TryGetValue(clipName, out source))
        {
            source.Stop();
        }
    }

    public AudioSource GetAudioSource(string clipName)
    {
        AudioSource source = null;
        // Returns null when no source has that clip name.
        audioDicts.TryGetValue(clipName, out source);
        return source;
    }

    public void SetBGMVolume(float newVolume)
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            // A source with neither tag keeps its volume in both setters.
            if (audioSources[i] != null&&audioSources[i].gameObject.CompareTag(bgmTag))
            {
                audioSources[i].volume = newVolume;
            }
        }
    }

    public void SetAudioVolume(float newVolume)
    {
        for (int i = 0; i < audioSources.Length; i++)
        {
            if (audioSources[i] != null && audioSources[i].gameObject.CompareTag(audioTag))
            {
                audioSources[i].volume = newVolume;
            }
        }
    }

    [ContextMenu("Get Audios")]
    [NoToLua]
    public void GetAudios()
    {
    }
    [ContextMenu("Create Audio Source")]
    [NoToLua]
    public void CreateAudioSource()
    {
        // DestroyImmediate shrinks childCount at once, so child 0 is removed each pass until every
        // old source object is gone.
        while (transform.childCount > 0)
        {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }
        audioSources = new AudioSource[audioClips.Length];
        for (int i = 0; i < audioClips.Length; i++)
        {
            // Each child object is named after its clip, and that name later becomes the lookup
            // key in Awake.
            GameObject audioParent = new GameObject(audioClips[i].name);
            audioParent.transform.parent = transform;
            AudioSource source = audioParent.AddComponent<AudioSource>();
            source.clip = audioClips[i];
            source.playOnAwake = false;
            audioSources[i] = source;
        }
    }
}
