/*
 * Controls a room with a door leading to room 7, two detail views, items to pick up, four grass
 * patches and a pond. Each tap handler checks or sets UserData flags and items through
 * GameManager, then calls ChangeImagesByFlag. That method derives each object's visibility from
 * those flags, so the room looks the same after leaving and returning. The goldfish animator plays
 * once after the fishbowl is used and is replaced by a fixed end pose on later visits. The god's
 * bobbing and shine loops start on entry whenever UseItemBall is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Room6Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    // 金魚
    private Animator goldfishAnimator;
    //　使用回数
    private int _useCount;


    public override IEnumerator OnActiveLayout()
    {
        // Marks a room view rather than a close-up; the detail controllers set this to true.
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // Cached so UseItemFishbowl can fire the Show trigger without another lookup.
        goldfishAnimator = roomGO["GoldfishAnimation"].GetComponent<Animator>();

        // 矢印の設定
        ///////////////////////////////
        gameManager.SetArrow("B");
        //////////////////////////////
        // 訪問フラグをtrueにする
        UserData.SetFlag("VisitedR6", true);

        // クリック判定をつける
        ClickEvent.SetOnClickEvent(roomGO["Door"], () =>
        {
            // Taps are ignored while an animation is flagged as running, so a room change cannot
            // start mid-animation.
            if(UserData.isAnimation) return;
            UserData.nowRoomNumber = 7;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        ClickEvent.SetOnClickEvent(roomGO["Temple"], () =>
        {
            // The Temple close-up is closed off once UseItemBall is set.
            if(UserData.GetFlag("UseItemBall")) return;
            if(UserData.isAnimation) return;
        	gameManager.ShowDetail("Temple");
        });
        ClickEvent.SetOnClickEvent(roomGO["GlassCollider"], () =>
        {
            if(UserData.isAnimation) return;
        	gameManager.ShowDetail("Glass");
        });
        ClickEvent.SetOnClickEvent(roomGO["Sickle"], () =>
        {
        	GetItemSickle();
        });
        ClickEvent.SetOnClickEvent(roomGO["Sword"], () =>
        {
        	GetItemSword();
        });
        ClickEvent.SetOnClickEvent(roomGO["Pond"], () =>
        {
        	UseItemFishbowl();
        });
        ClickEvent.SetOnClickEvent(roomGO["Goldfish1"], () =>
        {
        	GetItemFire();
        });
        ClickEvent.SetOnClickEvent(roomGO["God"], () =>
        {
            if(!UserData.GetFlag("GetItemPropeller"))
        	    gameManager.ShowTapText("GetItemPropeller");
            else
        	    gameManager.ShowTapText("GetItemPropellerAfter");
        });
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            if(!UserData.GetFlag("GetItemPropeller"))
        	    gameManager.ShowTapText("OnClickWhiteCatR6");
            else
        	    gameManager.ShowTapText("OnClickWhiteCatR6After");
        });

        // i_Copy gives each grass handler its own number; capturing i would leave all four seeing
        // 5.
        for(int i=1;i<=4;i++){
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Grass"+i_Copy], () =>
            {
            	UseItemSickle(i_Copy);
            });
        }
        ClickEvent.SetOnClickEvent(roomGO["Goldfish2"], () =>
        {
            gameManager.ShowTapText("UseItemFishbowlAfter");
        });

        // 状態によって表示を変える
        ///////////////////////////////
        if(UserData.GetFlag("UseItemFishbowl")){
            // On a later visit the fish is put in its final state at once. This flag lets
            // ChangeImagesByFlag, called below, place Goldfish1 and show the ripples, and the
            // animator is disabled so it no longer drives that pose.
            UserData.SetFlag("GoldfishAnimationEnd", true);
            roomGO["GoldfishAnimation"].GetComponent<Animator>().enabled = false;

        }

        if(UserData.GetFlag("UseItemBall")){
            // Started only on entry, so the loops begin the next time the room activates after
            // UseItemBall is set.
            GodAnimation();
        }

        ChangeImagesByFlag();
        ////////////////////////////

        yield return null;
    }

    // 状態別に見た目を変える
    public void ChangeImagesByFlag()
    {
        if(UserData.GetFlag("GetItemSickle")){
            roomGO["Sickle"].SetActive(false);
        }
        if(UserData.GetFlag("UseItemSickle1")){
            roomGO["Grass1"].SetActive(false);
        }
        if(UserData.GetFlag("UseItemSickle2")){
            roomGO["Grass2"].SetActive(false);
        }
        if(UserData.GetFlag("UseItemSickle3")){
            roomGO["Grass3"].SetActive(false);
        }
        if(UserData.GetFlag("UseItemSickle4")){
            roomGO["Grass4"].SetActive(false);
        }
        if(UserData.GetFlag("GetItemSword")){
            roomGO["Sword"].SetActive(false);
        }
        if(UserData.GetFlag("UseItemFishbowl")){
            roomGO["Ripples"].SetActive(true);
            roomGO["Goldfish1"].SetActive(true);
        }
        // Fixed end pose: full-opacity ripples and Goldfish1 at local (92, -382, -24), scaled 120
        // by 120.
        if(UserData.GetFlag("GoldfishAnimationEnd"))
        {
            roomGO["Ripples"].GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
            roomGO["Goldfish1"].transform.localPosition = new Vector3(92f,-382f,-24f);
            roomGO["Goldfish1"].transform.localScale = new Vector3(120f,120f,1f);
        }
        // After the fire is taken, Goldfish1 is swapped for Goldfish2, whose tap only shows a
        // text.
        if(UserData.GetFlag("GetItemFire")){
            roomGO["Goldfish1"].SetActive(false);
            roomGO["Goldfish2"].SetActive(true);
        }
        if(UserData.GetFlag("UseItemBall")){
            roomGO["God"].SetActive(true);
            roomGO["GodShine"].SetActive(true);
        }
    }
    // 鎌取得
    private void GetItemSickle(){
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(8,true);
            UserData.SetFlag("GetItemSickle", true);
            gameManager.ShowTapText("GetItemSickle");
            ChangeImagesByFlag();
        }
    }
    // 鎌使用
    private void UseItemSickle(int _grassNumber){
        if(UserData.selectedItem != 8){
        	gameManager.ShowTapText("UseItemSickleBefore");
            return;
        }
        // The cut count lives in UserData so it survives leaving the room; the field only holds it
        // briefly. For example, the first three cuts keep the sickle, and the fourth makes
        // useCount 4 so UseItem consumes it.
        _useCount = UserData.GetInt("useCount");
        _useCount ++;
        UserData.SetInt("useCount", _useCount);
        Sound.PlaySE("cutting_cushion");
        // Only an exact count of 4 consumes the sickle; each grass is hidden once cut, so it
        // cannot be counted twice from this room.
        if(UserData.GetInt("useCount") == 4){
        	gameManager.UseItem();
        }

        UserData.SetFlag("UseItemSickle"+_grassNumber, true);
        ChangeImagesByFlag();
    }
    // 剣取得
    private void GetItemSword(){
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(9,true);
            UserData.SetFlag("GetItemSword", true);
            gameManager.ShowTapText("GetItemSword");
            ChangeImagesByFlag();
        }
    }
    // 金魚鉢
    private void UseItemFishbowl(){
        // Any other selection is ignored silently, with no hint text as the sickle gives.
        if(UserData.selectedItem != 10){
        	return;
        }
        gameManager.UseItem();
        UserData.SetFlag("UseItemFishbowl", true);
        gameManager.ShowTapText("UseItemFishbowl");
        // Plays the animation during this visit only; on re-entry the end pose is applied instead.
        goldfishAnimator.SetTrigger("Show");
        ChangeImagesByFlag();
    }
    // 炎取得
    private void GetItemFire(){
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(11,true);
            UserData.SetFlag("GetItemFire", true);
            gameManager.ShowTapText("GetItemFire");
            ChangeImagesByFlag();
        }
    }
    private void GodAnimation(){
        // GodShine turns a full 360 degrees every 8 s at constant speed, forever.
        roomGO["GodShine"].transform.DOLocalRotate(new Vector3(0f,0f,360f),8f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Restart);
        // God rises to y 20 over 2 s and returns to y 0 over 2 s, each leg after a 0.2 s delay,
        // looping forever; no handle is kept, so nothing here stops these tweens.
        var sequence = DOTween.Sequence()
            .Append(roomGO["God"].transform.DOLocalMove(new Vector3(0f,20f,-30f),2f).SetDelay(0.2f))
            .Append(roomGO["God"].transform.DOLocalMove(new Vector3(0f,0f,-30f),2f).SetDelay(0.2f))
            .SetLoops(-1,LoopType.Restart);
        sequence.Play();
    }
}
