/*
 * Runs a close-up view where one item can be placed on the Base object, after which a leaf sprite
 * plays a fixed motion. OnActiveLayout collects the layout's named children into roomGO through
 * ObjectController and wires the close button and the Base tap. It then restores the visuals from
 * UserData flags. Progress lives only in those flags, so reopening the view replays the motion.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class DetailGlassController : LayoutController
{
    /// <summary>
    /// Static, so every instance shares it; it is reassigned from ObjectController.ObjectGO on each
    /// activation, and a name lookup that finds no such child throws KeyNotFoundException.
    /// </summary>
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
            gameManager.HideDetail();
            Sound.PlaySE("pyoko",1);
        });

        //木箱クリック
        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>
        {
            UseItemLeaf();
        });
        ChangeImagesByFlag();

        // Replays the motion on every reopening after use, not only on first use.
        if (UserData.GetFlag("UseItemLeaf"))
        {
            LeafMove();
        }
        yield return null;
    }
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemLeaf"))
        {
            roomGO["Leaf"].SetActive(true);
            roomGO["Ripples"].SetActive(true);
        }
    }

    void UseItemLeaf()
    {
        if (UserData.selectedItem != 15)
        {
            // With no item or another item selected, a tap does nothing once the leaf is placed
            // and shows the hint text before that.
            if (UserData.GetFlag("UseItemLeaf")) return;
            gameManager.ShowTapText("UseItemLeafBefore");
            return;
        }
        // Item 15 is what Room5Controller.GetItemLeaf hands out.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemLeaf", true);
        Sound.PlaySE("water_drop",1);
        LeafMove();
    }

    void LeafMove()
    {
        // No motion once WoodBoxQuestClear is set.
        if (UserData.GetFlag("WoodBoxQuestClear")) return;

        // After a 1 s delay come eight 0.5 s steps: up 150, back, down 150, back, right 150, back,
        // left 150, back, about 5 s in all, ending at the origin with z -6. OnStart activates Leaf
        // and Ripples, which UseItemLeaf does not do itself.
        DOTween.Sequence()
            .OnStart(() =>
            {
                ChangeImagesByFlag();
            })
            .SetDelay(1f)
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, 150, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, 0, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, -150, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, 0, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(150, 0, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, 0, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(-150, 0, -6f), 0.5f))
            .Append(roomGO["Leaf"].transform.DOLocalMove(new Vector3(0, 0, -6f), 0.5f))
            .OnComplete(() => { })
            .Play();
    }
}
