/*
 * Shows a close-up with only a close button, which hides the detail view and plays a sound; its
 * flag-driven refresh has no state to apply.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailShoujiController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // Marks a close-up view; the room controllers set this back to false when they activate.
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        // Looked up by name on each activation; GetComponent on a missing GameManager object would
        // throw here.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印の設定
        ///////////////////////////////
        gameManager.SetArrow("");
        //////////////////////////////

        // クリック判定をつける
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
	        gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        // 状態によって表示を変える
        ///////////////////////////////
        ChangeImagesByFlag();
        ////////////////////////////

        yield return null;
    }

    // 状態別に見た目を変える
    private void ChangeImagesByFlag()
    {
    }
}
