/*
 * On Start, performs one-time setup: it resets timeScale, stores the system language name, creates
 * ad, video and black-out objects that survive scene loads, initializes Sound, and then destroys
 * itself.
 */
using UnityEngine;

public class Initializer : MonoBehaviour {
    public static string language;
    public enum PlatformMode {
        Auto,
        Editor,
        Android,
        iOS
    }
    void Start() {
        // The static flag lasts for the whole process, so an Initializer in a reloaded scene skips
        // setup and keeps its object.
        if ( isInitialized ) return;
        
        Time.timeScale = 1;
        language = Application.systemLanguage.ToString();
        isInitialized = true;

		GameObject adController = new GameObject("AdController");
		adController.AddComponent<AdController>();
		DontDestroyOnLoad(adController);

		GameObject videoScript = new GameObject("VideoScript");
		videoScript.AddComponent<VideoScript>();
		DontDestroyOnLoad(videoScript);

		GameObject blackOut = Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
		DontDestroyOnLoad(blackOut);
        
        Sound.Initialize();
        Destroy(gameObject);
    }

    static PlatformMode _platformMode;
    public static PlatformMode platformMode{
        get{
            return PlatformMode.Android;
        }
        set{
            _platformMode = value;
        }
    }
    public static bool isInitialized = false;
}
