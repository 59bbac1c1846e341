/*
 * Static audio service. Initialize builds one persistent Sound object and three name-keyed
 * registries: looping BGM, one-shot SE and character voices. Each play creates a child GameObject
 * whose SoundPlayer adds an AudioSource. A stop fades that source with DOTween and destroys the
 * object when the fade ends, and one-shot sounds destroy themselves when playback stops.
 * Initialize must run before any other call, because the dictionaries and the parent are null
 * until then.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class Sound : MonoBehaviour
{
    private static bool _isEnable = true;
    public static bool isEnable { get{ return _isEnable; }}
    private static Transform parent;
    private static Dictionary<string, SoundPlayer> BGM;
    private static Dictionary<string, SoundPlayer> SE;
    private static Dictionary<string, SoundPlayer> Voice;
    public static float masterVolume=1.0f;
    public static bool isLipAnimation;

    private static bool isInitialized = false;

    public static void Initialize()
    {
        // This guard lets Initialize run only once, so only one Sound object survives scene loads.
        if (isInitialized)
        {
            return;
        }

        var mgr = new GameObject("Sound");
        parent = mgr.transform;
        DontDestroyOnLoad(mgr);
        BGM = new Dictionary<string, SoundPlayer>();
        SE = new Dictionary<string, SoundPlayer>();
        Voice = new Dictionary<string, SoundPlayer>();
        // A missing key defaults to 1, so sound is on at first launch.
        _isEnable = PlayerPrefs.GetInt("Sound_enable", 1) == 1;

        if (!_isEnable)
        {
            AudioListener.volume = 0;
        }

        isInitialized = true;
    }

    public static void PlayBGM(string fileName, float volume = 1.0f)
    {
        // Requesting the BGM already playing keeps it going; any other name first fades the
        // current BGM over 0.2 s.
        if (BGM.ContainsKey(fileName))
        {
            return;
        }

        StopBGM(0.2f);

        GameObject obj = new GameObject ("BGM_" + fileName);
        obj.transform.parent = parent;
        BGM [fileName] =  obj.AddComponent<SoundPlayer>();

        // Clips load from Resources under Sounds/BGM/ plus the name.
        BGM[fileName].Play(UnityEngine.Resources.Load("Sounds/BGM/"+fileName) as AudioClip, volume, true);
    }

    public static void StopBGM(float fadeTime=0.5f)
    {
        foreach (KeyValuePair<string, SoundPlayer> item in BGM)
        {
            item.Value.FadeOut(fadeTime);
        }
        // Replacing the dictionary drops the references at once, while the fading players finish
        // and destroy themselves.
        BGM = new Dictionary<string, SoundPlayer>();
    }

    /// <summary>
    /// Replays of the same SE key fade out the earlier instance. Every SE also silences any playing
    /// voice.
    /// </summary>
    public static void PlaySE(string fileName, float volume = 1.0f)
    {
        StopSE(fileName);
        StopAllVoice();

        GameObject obj = new GameObject ("SE_" + fileName);
        obj.transform.parent = parent;
        SE [fileName] =  obj.AddComponent<SoundPlayer>();

        SE[fileName].Play(UnityEngine.Resources.Load("Sounds/SE/"+fileName) as AudioClip, volume, false);
    }

    public static void StopSE(string fileName)
    {
        if (!SE.ContainsKey(fileName))
        {
            return;
        }
        // The entry can be null because a finished SE destroys its own object without removing its
        // key, and Unity's overloaded == then reports null.
        if (SE[fileName] != null)
        {
            SE[fileName].FadeOut(0.5f);
        }
        SE.Remove(fileName);
    }

    public static void StopAllSE()
    {
        foreach (KeyValuePair<string, SoundPlayer> item in SE)
        {
            if (item.Value == null)
            {
                continue;
            }

            item.Value.FadeOut(0.5f);
        }
        SE = new Dictionary<string, SoundPlayer>();
    }

    /// <summary>
    /// Voices are keyed by character, but StopAllVoice runs first, so only one voice plays at a
    /// time. The lip flag is cleared by the player's AutoDestroy, or when the voice is stopped.
    /// </summary>
    public static void PlayVoice(string characterName, string fileName, float volume = 1.0f)
    {
        StopAllVoice();
        GameObject obj = new GameObject ("Voice_" + fileName);
        obj.transform.parent = parent;
        Voice [characterName] =  obj.AddComponent<SoundPlayer>();

        Voice[characterName].Play(UnityEngine.Resources.Load("Sounds/Voise/"+fileName) as AudioClip, volume, false);

        isLipAnimation = true;

    }

    public static void StopVoice(string characterName)
    {
        if (!Voice.ContainsKey(characterName))
        {
            return;
        }
        if (Voice[characterName] != null)
        {
            // Voices stop with a zero-length fade, unlike the 0.5 s fade used for SE.
            Voice[characterName].FadeOut(0f);
        }
        Voice.Remove(characterName);
        isLipAnimation = false;

    }

    public static void StopAllVoice()
    {
        foreach (KeyValuePair<string, SoundPlayer> item in Voice)
        {
            if (item.Value == null)
            {
                continue;
            }

            item.Value.FadeOut(0f);
        }
        Voice = new Dictionary<string, SoundPlayer>();
        isLipAnimation = false;
    }

    public static void StopAllSound()
    {
        StopBGM(0.5f);
        StopAllSE();
        StopAllVoice();
    }

    public static void SetSoundEnable()
    {
        // Both setters also persist the choice, so Initialize restores it on the next launch.
        _isEnable = true;
        AudioListener.volume = 1;
        Debug.Log("音出る");
        PlayerPrefs.SetInt("Sound_enable", 1);
    }

    public static void SetSoundDisable()
    {
        _isEnable = false;
        AudioListener.volume = 0;
        Debug.Log("音出ない");
        PlayerPrefs.SetInt("Sound_enable", 0);
    }


}

public class SoundPlayer : MonoBehaviour
{
    AudioSource audioSource;
    /// <summary>
    /// A single wait object is shared by all players and polled every 0.5 s, so a one-shot may
    /// linger up to half a second after it ends.
    /// </summary>
    private static WaitForSeconds autoDestroyWait=new WaitForSeconds(0.5f);

    public void Play(AudioClip clip, float volume, bool isLoop)
    {
        audioSource = this.gameObject.AddComponent<AudioSource>();
        audioSource.loop = isLoop;
        audioSource.clip = clip;
        // The effective volume is masterVolume times the call's volume, e.g. 0.5 × 0.8 = 0.4.
        // Changing masterVolume later leaves sounds already playing unchanged.
        audioSource.volume = Sound.masterVolume * volume;
        audioSource.Play();

        if (!isLoop)
        {
            StartCoroutine(AutoDestroy());
        }
    }

    public void FadeOut(float fadeTime)
    {
        
        // Stop runs once the volume reaches silence, and destroys the object.
        audioSource.DOFade(0f, fadeTime).SetEase(Ease.InCubic).OnComplete(Stop);
    }

    public void Stop()
    {
        audioSource.loop = false;
        audioSource.Stop();
        Destroy(this.gameObject);
    }

    private IEnumerator AutoDestroy()
    {
        while (audioSource.isPlaying)
        {
            yield return autoDestroyWait;
        }
        // Clears the lip flag when any one-shot finishes, SE included, not only voices.
        Sound.isLipAnimation = false;
        Destroy(this.gameObject);
    }

}
