/*
 * Steps of the game-over sequence. They raise and lower UserData.isAnimation and play the stupid
 * sound. The final step resets the OnClickSwitch and GetItemSkull flags and moves to
 * MovieAdBeforeScene.
 */
using UnityEngine;

public class GameOverAnimationController : MonoBehaviour
{
    private GameManager gameManager;

	// Use this for initialization
	void Start () {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
    private void StartAnimation()
    {
        UserData.isAnimation = true;
    }

    private void EndAnimation()
    {
        UserData.isAnimation = false;
    }

    private void ChangeSceneGameOver(){
        UserData.isAnimation = false;
        // Both flags are cleared before the scene change, so they read false afterwards.
        UserData.SetFlag ("OnClickSwitch", false);
		UserData.SetFlag ("GetItemSkull", false);
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

    private void SetSoundStupid()
    {
        Sound.PlaySE("stupid");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
