/*
 * Runs a temple close-up. A door tap swaps the closed sprite for the open one, and item 20 on the
 * ball sets UseItemBall, shows the open door, the centred ball and a shine, then fades the shine
 * in. UserData.isAnimation is raised during the fade, and the close button and the shine tap
 * ignore input until it clears. After that, a tap on the shine leaves the detail view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class DetailTempleController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        //詳細を閉じるボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            if (UserData.isAnimation) return;
            gameManager.HideDetail();
            Sound.PlaySE("pyoko",1);

        });

        //神殿扉クローズクリック
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () =>
        {
            // The opened door is not stored in a flag, so on later visits only the UseItemBall
            // branch of ChangeImagesByFlag reopens it.
            TempleDoorOpen();
        });

        //水晶玉クリック
        ClickEvent.SetOnClickEvent(roomGO["Ball"], () =>
        {
            UseItemBall();
        });
        ClickEvent.SetOnClickEvent(roomGO["Shine"], () =>
        {
            if (UserData.isAnimation) return;
            gameManager.HideDetail();
        });
        ChangeImagesByFlag();

        yield return null;
    }
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemBall"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO["BallCenter"].SetActive(true);
            roomGO["Shine"].SetActive(true);
        }
    }

    void TempleDoorOpen()
    {
        roomGO["DoorClose"].SetActive(false);
        roomGO["DoorOpen"].SetActive(true);
    }

    void UseItemBall()
    {
        // Returns before the item check, so after success a tap shows no hint text.
        if (UserData.GetFlag("UseItemBall")) return;
        if (UserData.selectedItem != 20)
        {
            gameManager.ShowTapText("UseItemBallBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemBall", true);
        ChangeImagesByFlag();
        Sound.PlaySE("holy",1);
        UserData.isAnimation = true;
        ShowShine();
    }
    void ShowShine()
    {
        // Fades alpha to 1 over 1 s after a 0.5 s delay, so input stays blocked for about 1.5 s.
        roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(1f, 1f).SetDelay(0.5f).OnComplete(() => {
            UserData.isAnimation = false;            
        });
    }
}
