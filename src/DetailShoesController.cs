/*
 * Close-up view for the shoes, which Room1Controller opens when Shoes is tapped. It sets
 * UserData.isDetail, indexes its child objects by name, sets the arrow, and makes ButtonBatsu
 * close the detail with a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailShoesController : LayoutController
{
	private GameManager gameManager;

    /// <summary>
    /// Static, so it is shared by all instances and overwritten on each activation.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();


    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");


        // クリックイベント追加
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
        });


        ChangeImagesByFlag();
        yield return null;
    }
    #region RoomController

    // フラグによって部屋の見た目を変更
    private void ChangeImagesByFlag()
    {

    }
    #endregion

}
