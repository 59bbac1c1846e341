/*
 * Sets up the saucepan close-up: it marks detail mode, collects child objects into roomGO, and
 * wires only the close button, which hides the detail and plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSaucepanController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        // 自身の子要素のオブジェクトを取得し、連想配列に格納
        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");

        /* --------- テキスト以外へのタップ設定 --------- */
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        }, false); //バツボタン

     

        ChangeImagesByFlag();
        yield return null;
    }


    /// <summary>
    /// Its body is empty, so no saved flag changes this view.
    /// </summary>
    private void ChangeImagesByFlag()
    {
      
        
    }

 
    
}   
