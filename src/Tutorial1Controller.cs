/*
 * Two-page tutorial popup. The first tap swaps the Tutorial1 page for Tutorial2, and the second
 * tap records TutorialFinish and closes the popup, clearing UserData.showPopup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial1Controller : LayoutController {

    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	/// <summary>
	/// Counts taps from 0 for each popup instance; only counts 1 and 2 trigger an action.
	/// </summary>
	int clickCount;

    #region ポップアップ特有処理

    public void Hide(){
        UserData.showPopup = false;
		Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        yield return null;
    }

	public void OnClickTutorial(){
		clickCount++;
		if (clickCount == 1) {
			Next ();
		}
		else if (clickCount == 2) {
			Finish ();
		}
	}

	private void Next(){
		popupGO ["Tutorial1"].SetActive (false);
		popupGO ["Tutorial2"].SetActive (true);
	}

	private void Finish(){
		UserData.SetFlag ("TutorialFinish", true);
		Hide ();
	}




    #endregion

    #region ボタン説明
    #endregion
}
