/*
 * Relays the steps of the bear sequence to the parent Room7Controller and to the shared UserData
 * state. It marks UserData.isAnimation while the sequence runs and swaps the command texts. At the
 * end it either records BattleEnd and redraws the room, or leaves for MovieAdBeforeScene.
 */
using UnityEngine;

public class BearAnimationController : MonoBehaviour {

	// Use this for initialization

    private GameManager gameManager;
	private Room7Controller roomController;
	private GameObject parent;
	void Start () {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = this.transform.parent.gameObject;
        // Room7Controller must sit on the direct parent object, or every later roomController call
        // throws.
        roomController = parent.GetComponent<Room7Controller> ();
		}

    private void StartAnimation(){
        UserData.isAnimation = true;
    }

    private void EndAnimation(){
        UserData.isAnimation = false;
		roomController.HideCommand ();
		// BattleEnd is set before ChangeImagesByFlag so that the redraw already sees the finished
		// battle.
		UserData.SetFlag ("BattleEnd", true);

		roomController.ChangeImagesByFlag ();

    }

    private void ChangeSceneGameOver(){
        UserData.isAnimation = false;
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

	private void ChangeCommandText(){
		roomController.ChangeVictoryCommandText2 ();
	}

    	
    private void ChangeCommandTextGameOver(){
        roomController.ChangeGameOverCommandText2 ();
    }

	private void HideCommand(){
		roomController.HideCommandAnimation ();
	}

    private void SetSoundStupid(){
        Sound.PlaySE("stupid");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
