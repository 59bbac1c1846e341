/*
 * Panel puzzle in which four panels each cycle through the values 1 to 5 on tap, and the OK button
 * compares them with correctAnswer. Every change is saved through
 * UserData.SetWindowBottomQuestAnswer, and SetImage reloads the saved values into answer when the
 * view opens. A mismatch shows failure text and Reset puts all panels back to 1. A match sets
 * "WindowBottomQuestClear", after which panel taps do nothing and OK returns to the "WindowBottom"
 * view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWindowBottomQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    /// <summary>
    /// Index 0 is a fixed 0 in both arrays and is never changed, so only slots 1 to 4 map to Panel1
    /// to Panel4.
    /// </summary>
    private int[] answer = new int[] { 0, 1, 1, 1, 1 };
    private int[] correctAnswer = new int[] { 0, 5, 4, 2, 3 };
    /// <summary>
    /// Starts true, becomes false at the first mismatch, and only goes back to true in Reset, which
    /// runs after each failed check.
    /// </summary>
    private bool isEqual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");

        //戻るボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1);
        });

        //クエストパネル押下
        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i; // ローカル変数を作ることで、クロージャの問題を回避
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        //OKボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("WindowBottomQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                // After clearing, OK closes this detail and opens "WindowBottom", whose
                // ChangeImagesByFlag then hides its Door and shows the ramen.
                gameManager.HideDetail();
                gameManager.ShowDetail("WindowBottom");
            }
        });

        //画像切替
        SetImage();
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
    }

    //パネルをリセット
    private void Reset()
    {
        //答えをリセット
        answer = new int[] { 0, 1, 1, 1, 1 };
        for(int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetWindowBottomQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailWindowBottomQuest_Panel" + answer[i]);
        }
        isEqual = true;
    }

    //パネルを更新
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            //現在の情報(未選択)が0だった場合は1をセットする
            if (UserData.GetWindowBottomQuestAnswer(i) == 0)
            {
                UserData.SetWindowBottomQuestAnswer(i, 1);
            }

            answer[i] = UserData.GetWindowBottomQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailWindowBottomQuest_Panel" + answer[i]);
        }
    }
    //クエスト選択
    private void OnClickPanel(int panelNumber)
    {
        //クエストクリア済みの場合は何もしない
        if (UserData.GetFlag("WindowBottomQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko", 1);

        //5未満なら次の番号へ、5なら1に戻す
        if (answer[panelNumber] < 5)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }

        UserData.SetWindowBottomQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailWindowBottomQuest_Panel" + answer[panelNumber]);
    }

    //チェック
    private void AnswerCheck()
    {
        if (UserData.GetFlag("WindowBottomQuestClear"))
        {
            return;
        }

        // Compares all five slots; index 0 always matches because both arrays hold 0 there.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if(!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }
        AnswerJudge();
    }

    //正解か不正解か判定
    private void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("WindowBottomQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
