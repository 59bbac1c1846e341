/*
 * Runs a four-panel number lock on a box. Each panel tap cycles a digit from 0 to 9 and saves it
 * through UserData, and the OK button compares the digits with a fixed code. A wrong code shows a
 * failure text and zeroes every panel. The right code sets MouseBoxQuestClear, after which OK, the
 * panels and the closed box all open the lid and start a spinning shine. Separately, tapping one
 * book swaps it for a second book that can be taken as item 27, and the view is rebuilt from
 * UserData flags on each activation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailMouseBoxController : LayoutController
{
    /// <summary>
    /// Replaced with ObjectController.ObjectGO on each activation; every lookup by name throws
    /// KeyNotFoundException if the layout lacks that child.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// Panels write only indices 1 to 4, so index 0 stays 0 for the life of the array.
    /// </summary>
    private int[] answer = new int[5];
    /// <summary>
    /// Compared index by index in AnswerCheck; index 0 matches the untouched answer[0], so the
    /// panels must read 6, 2, 3, 4 to pass.
    /// </summary>
    private int[] correctAnswer = {0,6,2,3,4};

    /// <summary>
    /// Cleared by a failed check and set back to true only in Reset, which runs right after that
    /// failure.
    /// </summary>
    private bool isEqual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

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
        ClickEvent.SetOnClickEvent(roomGO["CloseBase"], () =>
        {
        	OnClickMouseBox();
        });
        ClickEvent.SetOnClickEvent(roomGO["Book1"], () =>
        {
        	OnClickBook();
        });
        ClickEvent.SetOnClickEvent(roomGO["Book2"], () =>
        {
        	GetItemBag();
        });
        // i_Copy gives each lambda its own value; capturing i directly would leave every handler
        // seeing the loop's final value 5, and "Panel5" or answer[5] would be out of range.
        for(int i=1;i<=4;i++){
            int i_Copy = i;
	        ClickEvent.SetOnClickEvent(roomGO["Panel"+i_Copy], () =>
	        {
                OnClickPanel(i_Copy);
	        }, true);
        }
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if(!UserData.GetFlag("MouseBoxQuestClear")){
            	AnswerCheck();
            }else{
            	OnClickMouseBox();
            }
        });

        // Loads the saved digits into answer and onto the panel sprites, so a partly entered code
        // reappears after the layout is reopened.
        SetImage();

        // 状態によって表示を変える
        ///////////////////////////////
        ChangeImagesByFlag();
        ////////////////////////////

        yield return null;
    }

    // 状態別に見た目を変える
    private void ChangeImagesByFlag()
    {
        if(UserData.GetFlag("OnClickMouseBox")){
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }
        if(UserData.GetFlag("OnClickBook") && !UserData.GetFlag("GetItemBag")){
            roomGO["Book1"].SetActive(false);
            roomGO["Book2"].SetActive(true);
            // Alpha is set directly because the fade started in OnClickBook is not replayed when
            // the layout reopens.
            roomGO["Book2"].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
        }
        if(UserData.GetFlag("GetItemBag")){
            roomGO["Book1"].SetActive(false);
            roomGO["Book2"].SetActive(false);
            roomGO["Shine"].SetActive(false);
        }
    }
    // 箱のふたを開ける
    private void OnClickMouseBox(){
        // The lid stays shut until the code is solved, so taps on the closed box before then do
        // nothing.
        if(!UserData.GetFlag("MouseBoxQuestClear")){
            return;
        }
        UserData.SetFlag("OnClickMouseBox",true);
    	ChangeImagesByFlag();
        ShineAnimation();
    }
    // 本のアイテムを取得
    private void GetItemBag(){
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(27,true);
            UserData.SetFlag("GetItemBag", true);
            gameManager.ShowTapText("GetItemBag");
            ChangeImagesByFlag();
        }
    }

    private void ShineAnimation(){
        // OK and the panels still lead here once the lid is open: the shine starts once, and not
        // after the bag is taken.
        if(roomGO["Shine"].activeSelf || UserData.GetFlag("GetItemBag")){
            return;
        }
        roomGO["Shine"].SetActive(true);
        roomGO["Shine"].transform.DOLocalRotate(new Vector3(0f,0f,360f),8f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Restart);
    }

    // 本を確認する
    private void OnClickBook(){
        UserData.SetFlag("OnClickBook",true);
        Sound.PlaySE("holy");
        roomGO["Book2"].SetActive(true);
        // Book2 fades in over 0.5 s while Book1 fades out over 1 s; Book1 is only made
        // transparent, not deactivated.
        roomGO["Book2"].GetComponent<SpriteRenderer>().DOFade(1f,.5f);
        roomGO["Book1"].GetComponent<SpriteRenderer>().DOFade(0f,1f);
    }

    private void Reset()
    {
        answer = new int[5];
        // Runs i from 1 to 4; answer was just zeroed, so each panel is stored as 0 and shows the
        // Panel0 sprite.
        for (int i = 1; i <= answer.Length -1; i++) {
            UserData.SetMouseBoxQuestAnswer(i, 0);
            roomGO["Panel"+i].GetComponent<SpriteRenderer>().sprite
                =  GameManager.atlasSprite4.GetSprite("DetailMouseBox_Panel" + answer[i]);
        }
        isEqual = true;
    }

    private void SetImage()
    {
        for (int i = 1; i <= answer.Length -1; i++) {
            answer[i] = UserData.GetMouseBoxQuestAnswer(i);
            roomGO["Panel"+i].GetComponent<SpriteRenderer>().sprite
                =  GameManager.atlasSprite4.GetSprite("DetailMouseBox_Panel" + answer[i]);
        }
    }

    // パネルをクリックしたとき
    private void OnClickPanel(int panelNumber){
        if(UserData.GetFlag("MouseBoxQuestClear")){
            OnClickMouseBox();
            return;
        }
        Sound.PlaySE("pyoko");
        // Cycles the digit upward and wraps: a panel showing 9 becomes 0 on the next tap.
        if (answer[panelNumber] < 9) {
            answer[panelNumber] += 1;
        } else {
            answer[panelNumber] = 0;
        }
        // Saved on every tap so SetImage can restore the digit when the layout reopens.
        UserData.SetMouseBoxQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel"+panelNumber].GetComponent<SpriteRenderer>().sprite
            =  GameManager.atlasSprite4.GetSprite("DetailMouseBox_Panel" + answer[panelNumber]);
    }

    // 回答が正しいかの確認
    private void AnswerCheck() {
        if(UserData.GetFlag("MouseBoxQuestClear"))
            return;
        // Stops at the first mismatch; for example, panels reading 6, 2, 5, 4 fail at index 3 and
        // go on to Reset.
        for (int i = 0; i <= answer.Length -1; i++) {
            if (!correctAnswer[i].Equals(answer[i])) {
                isEqual = false;
                break;
            }
        }

        AnswerJudge();
    }
    // 回答の判定
    private void AnswerJudge()
    {
        if (!isEqual) 
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        } else 
        {
            UserData.SetFlag("MouseBoxQuestClear",true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}
