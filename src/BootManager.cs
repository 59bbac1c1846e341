/*
 * Keeps this object alive across scene loads, waits frame by frame until Initializer.isInitialized
 * turns true, then loads TitleScene and destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class BootManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        StartCoroutine(WaitInitialize());
    }

    private IEnumerator WaitInitialize()
    {
        while (!Initializer.isInitialized)
        {
            yield return null;
        }

        SceneManager.LoadScene("TitleScene");
        Destroy(gameObject);
    }
}
