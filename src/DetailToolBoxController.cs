/*
 * Runs a 16-panel toggle puzzle inside a tool box. Each tap flips a panel between the Panel1 and
 * Panel2 sprites, saves it through UserData, and rechecks the whole grid; there is no OK button.
 * When the grid matches correctAnswer, ToolBoxQuestClear is set and ClearCollider appears. Tapping
 * it sets OnClickToolBox, which hides CloseBase and reveals the magnet, item 22. SetImage reloads
 * the panel states on every activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailToolBoxController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;
    bool[] answer = new bool[17]; //配列の値が全部false
    /// <summary>
    /// Index 0 is false in both arrays and is never toggled; panels 1, 4, 6, 11, 13 and 16 must be
    /// on and all others off.
    /// </summary>
    bool[] correctAnswer = new bool[17] { false,true,false,false,true,false,true,false,false,false,false,true,false,true,false,false,true};
    bool isEqual = true;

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
        }, false);      //バツボタン

        ClickEvent.SetOnClickEvent(roomGO["ClearCollider"], () =>
        {
            OnClickToolBox();
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Magnet"], () =>
        {
            GetItemMagnet();
        }, false);

        for (int i = 1; i <= 16; i++)//パネル1~16まで
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () =>
            {
                OnClickPanel(i_Copy);

            }, true);
        }

        // Once the puzzle is cleared, re-entering opens the box straight away without the
        // ClearCollider tap.
        if (UserData.GetFlag("ToolBoxQuestClear"))
        {
            UserData.SetFlag("OnClickToolBox", true);
        }

        SetImage();
      
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("ToolBoxQuestClear"))
        {
            roomGO["ClearCollider"].SetActive(true);
        }

        // Magnet is shown here and hidden by the next block once collected, so the order of these
        // two checks matters.
        if (UserData.GetFlag("OnClickToolBox"))
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["Magnet"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemMagnet")) //マグネットを取った
        {
            roomGO["Magnet"].SetActive(false);
        }



    }

    private void OnClickToolBox()
    {
        UserData.SetFlag("OnClickToolBox", true);

        ChangeImagesByFlag();
    }

    private void GetItemMagnet()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(22, true);
        UserData.SetFlag("GetItemMagnet", true);
        gameManager.ShowTapText("GetItemMagnet");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Turns every panel off in memory and in UserData and redraws each with the off sprite.
    /// </summary>
    private void Reset()
    {
        for (int t = 1; t <= answer.Length - 1; t++)
        {
            answer[t] = false;

            UserData.SetStandQuestAnswer(t, answer[t]);
            roomGO["Panel" + t].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailToolBox_Panel1");

        }
        isEqual = true;
    }
    private void SetImage()
    {
        for (int s = 1; s <= answer.Length - 1; s++)
        {
            answer[s] =  UserData.GetStandQuestAnswer(s);
            // false maps to Panel1 and true to Panel2, the same pairing OnClickPanel uses.
            if (!answer[s])
            {
                roomGO["Panel" + s].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailToolBox_Panel1");
            }
            else
            {
                roomGO["Panel" + s].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailToolBox_Panel2");
            }
        }
    }



    private void OnClickPanel(int buttonNumber)
    {
        Sound.PlaySE("pyoko");

        if (!answer[buttonNumber])
        {
            answer[buttonNumber] = true;
            roomGO["Panel" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailToolBox_Panel2");
        }
        else
        {
            answer[buttonNumber] = false;
            roomGO["Panel" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailToolBox_Panel1");
        }
        UserData.SetStandQuestAnswer(buttonNumber, answer[buttonNumber]);
        AnswerCheck();
    }

    private void AnswerCheck()//最後のanswerとcorrectAnswerと確認し、正解かどうかを判定する
    {
        // Stops at the first mismatch; for example, with only panel 1 on, index 4 is the first to
        // differ.
        for (int t = 0; t <= answer.Length - 1; t++)
        {
            if (!correctAnswer[t].Equals(answer[t]))
            {
                isEqual = false;
                break;
            }
        }

        if (!isEqual)
        {
            Debug.Log("不正解");
            // Set back right away so the check after the next tap starts from true.
            isEqual = true;
        }
        else
        {
            Debug.Log("正解");
            UserData.SetFlag("ToolBoxQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }
}
