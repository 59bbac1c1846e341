/*
 * Runs a bear encounter in a simple battle menu, plus two item pickups. Tapping the bear swaps it
 * for its animation, opens the command window with a text and changes the arrow. Escape restores
 * the bear, while Fight, or tapping the animated bear with item 12 selected, leads to one of two
 * outcomes: with item 12 it is consumed, UseItemFish is set and the Victory trigger fires a second
 * later, otherwise the GameOver trigger fires. On the next activation a set UseItemFish becomes
 * BattleEnd, which hides the bear and command and shows the second boss, whose tap gives item 13
 * once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public class Room7Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    //コマンドが表示されいてるか
    private bool showCommand;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印の設定
        ///////////////////////////////
        gameManager.SetArrow("B");
        //////////////////////////////

        // クリック判定をつける
        ClickEvent.SetOnClickEvent(roomGO["Bear1"], () =>
        {
            OnClickBear();
        });
        ClickEvent.SetOnClickEvent(roomGO["Bear2"], () =>
        {
            // The animated bear acts as Fight only while the command is open and item 12 is
            // selected, so this tap can only win; unlike the buttons it has no isAnimation guard.
            if(showCommand && UserData.selectedItem == 12)
                OnClickButtonFight();
        });

        ClickEvent.SetOnClickEvent(roomGO["ButtonFight"], () =>
        {
            if(UserData.isAnimation) return;
        	OnClickButtonFight();
        });
        ClickEvent.SetOnClickEvent(roomGO["ButtonEscape"], () =>
        {
            if(UserData.isAnimation) return;
        	HideCommand();
        });
        ClickEvent.SetOnClickEvent(roomGO["Wood"], () =>
        {
        	GetItemWood();
        });
        ClickEvent.SetOnClickEvent(roomGO["Boss2"], () =>
        {
        	GetItemHairRestorer();
        });
        ClickEvent.SetOnClickEvent(roomGO["Boss1"], () =>
        {
        	gameManager.ShowTapText("OnClickBoss");
        });

        //初期化
        showCommand = false;
        // The win is finalized on the next visit: BattleEnd is set once, the bear animator is
        // disabled, and ChangeImagesByFlag below hides the bear and shows Boss2.
        if(UserData.GetFlag("UseItemFish") && !UserData.GetFlag("BattleEnd")){
            UserData.SetFlag("BattleEnd",true);
            roomGO["BearAnimation"].GetComponent<Animator>().enabled = false;
        }

        // 状態によって表示を変える
        ///////////////////////////////
        ChangeImagesByFlag();
        ////////////////////////////

        yield return null;
    }

    // 状態別に見た目を変える
    public void ChangeImagesByFlag()
    {
       if(UserData.GetFlag("GetItemWood")){
            roomGO["Wood"].SetActive(false);
        }
        if(UserData.GetFlag("BattleEnd")){
            roomGO["Command"].SetActive(false);
            roomGO["Bear1"].SetActive(false);
            roomGO["BearAnimation"].SetActive(false);
            roomGO["Boss1"].SetActive(false);
            roomGO["Boss2"].SetActive(true);
        }
    }

    private void OnClickBear(){
        roomGO["Bear1"].SetActive(false);
        roomGO["BearAnimation"].SetActive(true);
        ShowCommand();
    }
    //コマンドを表示する
    private void ShowCommand()
    {
        // Bear2 taps check showCommand, so it must be set before they can reach
        // OnClickButtonFight.
        showCommand = true;
        roomGO["Text"].GetComponent<TextMeshProUGUI>().text = "野生的熊熊出现了！！";
        roomGO["Command"].SetActive(true);
        // 疑問符を表示する
        gameManager.SetArrow("N");
    }

    //コマンドを消す
    public void HideCommand()
    {
        // Restores the still bear and the normal arrow, undoing OnClickBear and ShowCommand.
        roomGO["Command"].SetActive(false);
        roomGO["Bear1"].SetActive(true);
        roomGO["BearAnimation"].SetActive(false);
        showCommand = false;
        // 矢印を表示する
        gameManager.SetArrow("B");
    }

    /// <summary>
    /// Closes only the command window, leaving the bear objects and the arrow as they are, unlike
    /// HideCommand.
    /// </summary>
    public void HideCommandAnimation()
    {
        roomGO["Command"].SetActive(false);
        showCommand = false;
    }

    private void OnClickButtonFight(){
        // Both buttons are hidden first so the choice cannot be made twice while the outcome
        // plays.
        roomGO["ButtonFight"].SetActive(false);
        roomGO["ButtonEscape"].SetActive(false);
        if(UserData.selectedItem != 12){
            ChangeGameOverCommandText1();
        }else{
            gameManager.UseItem();
            ChangeVictoryCommandText1();
        }
        Sound.PlaySE("punch");
    }

    private void ChangeGameOverCommandText1(){
        roomGO["Text"].GetComponent<TextMeshProUGUI>().text = "试着和熊熊战斗了一下";
        // Invoke looks the method up by its name string, so renaming StartGameOverAnimation stops
        // the trigger without a compile error; it runs 1 s after the text appears.
        Invoke("StartGameOverAnimation",1f);
    }
    public void ChangeGameOverCommandText2(){
        roomGO["Text"].GetComponent<TextMeshProUGUI>().text = "根本赢不了・・・";
    }
    private void StartGameOverAnimation(){
        roomGO["BearAnimation"].GetComponent<Animator>().SetTrigger("GameOver");
    }

    private void ChangeVictoryCommandText1(){
        // Set before the animation starts, so leaving the room early still counts as a win on the
        // next entry.
        UserData.SetFlag("UseItemFish",true);
        roomGO["Text"].GetComponent<TextMeshProUGUI>().text = "把烤鱼给熊熊了";
        // Like the game-over path, the trigger fires 1 s later through a name string that must
        // match StartVictoryAnimation.
        Invoke("StartVictoryAnimation",1f);
    }

    public void ChangeVictoryCommandText2(){
        roomGO["Text"].GetComponent<TextMeshProUGUI>().text = "熊熊满意的回去了！";
    }
    private void StartVictoryAnimation(){
        roomGO["BearAnimation"].GetComponent<Animator>().SetTrigger("Victory");
    }

    // 木材取得
    private void GetItemWood(){
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(14,true);
            UserData.SetFlag("GetItemWood", true);
            gameManager.ShowTapText("GetItemWood");
            ChangeImagesByFlag();
        }
    }
    //　増毛剤取得
    private void GetItemHairRestorer(){
    	// Boss2 stays visible after the pickup, so this flag check is what stops item 13 from
    	// being granted twice.
    	if(UserData.GetFlag("GetItemHairRestorer")){
            return;
        }
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(13,true);
            UserData.SetFlag("GetItemHairRestorer", true);
            gameManager.ShowTapText("GetItemHairRestorer");
            ChangeImagesByFlag();
        }
    }
}
