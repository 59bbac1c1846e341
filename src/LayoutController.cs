using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of every screen, room, close-up and popup. OnActiveLayout runs as a coroutine once the
/// layout is active.
/// </summary>
public class LayoutController : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(OnActiveLayout());
	}

	public virtual IEnumerator OnActiveLayout()
	{
		yield return null;
	}

	public static void ChangeScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}
}
