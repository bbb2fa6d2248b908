/*
 * Gives each sound name its own AudioSource on this GameObject, made in Awake and reached through
 * the static Instance; callers play, stop, mute and unmute by name, and Start mutes all at once
 * when the saved sound setting is 0.
 */
using System.Collections.Generic;
using UnityEngine;

// 사운드 관리: 소리 이름마다 AudioSource 하나 (BGM, TopBGM은 반복)
public class SoundManager : MonoBehaviour
{
    static SoundManager instance;

    public static SoundManager Instance
    {
        get { return instance; }
    }

    public Dictionary<string, AudioSource> sounds = new Dictionary<string, AudioSource>();

    void Awake()
    {
        // Set in Awake, so Instance is null until this component wakes, and a second SoundManager
        // would replace it.
        instance = this;
        string[] names = { "button", "BGM", "TopBGM", "sword", "hit", "effect", "upgrade", "lose", "good", "metalClick" };
        foreach (string soundName in names)
        {
            // No clip is assigned here, so a source plays nothing until its clip is set through
            // the public dictionary.
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.loop = soundName == "BGM" || soundName == "TopBGM";
            sounds[soundName] = source;
        }
    }

    void Start()
    {
        // 저장된 설정이 꺼짐이면 처음부터 음소거
        if (DataManager.Instance.SoundOnOff == 0) SoundAllMute();
    }

    public void PlaySound(string soundName)
    {
        // A name not added in Awake throws KeyNotFoundException, and the same holds for StopSound.
        sounds[soundName].Play();
    }

    public void StopSound(string soundName)
    {
        sounds[soundName].Stop();
    }

    public void StopAllSound()
    {
        foreach (AudioSource source in sounds.Values) source.Stop();
    }

    public void SoundAllMute()
    {
        // Muting leaves sources playing, so a looping BGM is heard again at once when SoundAllOn
        // unmutes it.
        foreach (AudioSource source in sounds.Values) source.mute = true;
    }

    public void SoundAllOn()
    {
        foreach (AudioSource source in sounds.Values) source.mute = false;
    }
}
