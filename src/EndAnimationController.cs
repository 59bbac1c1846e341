using UnityEngine;

/// <summary>
/// Only SetSoundFinish does anything, and it is called from an animation event.
/// </summary>
public class EndAnimationController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	}

    public void SetSoundFinish()
    {
        Sound.PlaySE("Owari");
    }


}
