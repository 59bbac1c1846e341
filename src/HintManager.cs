/*
 * Runs the hint screen, which offers three tiers of help for the current puzzle stage: a first
 * hint that is always shown, and a second hint and an answer that stay locked until
 * GameAdManager.watchVideo reports a watched video. Every Set and Show method gets the stage from
 * showHintNumber, which re-reads the progress flags on each call, and per-stage unlock flags in
 * UserData record which tiers are open. Show methods switch the four panels and call the matching
 * Set method, which fills in the text, logs an analytics event and rearranges the ad banners.
 * Unlocking happens later: ShowHintSecond or ShowAnswer records buttonName and opens a popup, and
 * Update finishes the unlock once watchVideo turns true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using com.norriria.gameworks;
using DG.Tweening;
using DG.Tweening.Core.Enums;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class HintManager : LayoutController{
	private AtlasSprite atlasSprite;

	private Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

	private HintSettingBase hintData;

	private HintSetting hintSetting;

	private string buttonName;

	public GameObject popup;

	private int hintCount = 18;

	/// <summary>
	/// Walks the progress flags in order and returns the first matching stage from 1 to 17. For
	/// example, with UseItemButtonAsh and ShelfButtonQuestClear set and WindowBottomQuestClear
	/// unset, it returns 3. Any combination that matches no branch, including MouseBoxQuestClear
	/// being set, falls back to 17.
	/// </summary>
	int showHintNumber(){
		if(!UserData.GetFlag("UseItemButtonAsh")){
			return 1;
		}else if(UserData.GetFlag("UseItemButtonAsh") && !UserData.GetFlag("ShelfButtonQuestClear")){
			return 2;
		}else if( UserData.GetFlag("ShelfButtonQuestClear") && !UserData.GetFlag("WindowBottomQuestClear")){
			return 3;
		}else if( UserData.GetFlag("WindowBottomQuestClear") && !UserData.GetFlag("OnClickTrap")){
			return 4;
		}else if( UserData.GetFlag("OnClickTrap") && !UserData.GetFlag("DoorQuestClear")){
			return 5;
		}else if( UserData.GetFlag("DoorQuestClear") && !UserData.GetFlag("GetItemSword")){
			return 6;
		}else if( UserData.GetFlag("GetItemSword") && !UserData.GetFlag("ShelfDoorQuestClear")){
			return 7;
		}else if( UserData.GetFlag("ShelfDoorQuestClear") && !UserData.GetFlag("GetItemGrilledFish")){
			return 8;
		}else if( UserData.GetFlag("GetItemGrilledFish") && !UserData.GetFlag("GetItemHairRestorer")){
			return 9;
		}else if( UserData.GetFlag("GetItemHairRestorer") && !UserData.GetFlag("WoodBoxQuestClear")){
			return 10;
		}else if( UserData.GetFlag("WoodBoxQuestClear") && !UserData.GetFlag("SynthesisItemBrush")){
			return 11;
		}else if( UserData.GetFlag("SynthesisItemBrush") && !UserData.GetFlag("UseItemBall")){
			return 12;
		}else if( UserData.GetFlag("UseItemBall") && !UserData.GetFlag("UseItemPropeller")){
			return 13;
		}else if( UserData.GetFlag("UseItemPropeller") && !UserData.GetFlag("ToolBoxQuestClear")){
			return 14;
		}else if( UserData.GetFlag("ToolBoxQuestClear") && !UserData.GetFlag("UseItemKey")){
			return 15;
		}else if( UserData.GetFlag("UseItemKey") && !UserData.GetFlag("GetItemDish")){
			return 16;
		}else if( UserData.GetFlag("GetItemDish") && !UserData.GetFlag("MouseBoxQuestClear")){
			return 17;
		}else{
			return 17;
		}
	}

	/// <summary>
	/// Builds GO from the Canvas hierarchy through ObjectController before any lookup, so every key
	/// used later must exist under Canvas.
	/// </summary>
	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(GameObject.Find("Canvas"));
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();
		UserData.SetFlag("IsHint",true);
		atlasSprite = new AtlasSprite("Images/GameUI_Texture");

		var showHintCount = UserData.GetInt("showHintCount");
		showHintCount += 1;
		UserData.SetInt("showHintCount",showHintCount);
		hintSetting = GameObject.Find("HintSetting").GetComponent<HintSetting>();

		SetHintMenu();

		AdController.HideCompanyBanner();

		yield return null;
	}

	/// <summary>
	/// Checks the shared watchVideo flag every frame; MovieFinishAction clears it, so one watched
	/// video unlocks only once.
	/// </summary>
	void Update(){
		if(!GameAdManager.watchVideo){
			return;
		}

		MovieFinishAction();
	}

	/// <summary>
	/// Picks the Before or After sprites from the current stage's unlock flags, so stage 5 checks
	/// HintSecondOpen_5 and AnswerOpen_5. It then leaves only the rectangle banner visible.
	/// </summary>
	private void SetHintMenu(){
		hintData = hintSetting.GetHintData(showHintNumber());
		if(!UserData.GetFlag("HintSecondOpen_" + showHintNumber())){
			GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
			GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
		}else{
			GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
			GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
		}

		if(!UserData.GetFlag("AnswerOpen_" + showHintNumber())){
			GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
			GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
		}else{
			GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
			GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
		}

		AdController.ShowRectangleBanner();
		AdController.HideBottomBanner();
		AdController.HideTopBanner();
	}

	/// <summary>
	/// The first hint has no unlock check; content pages swap the rectangle banner for the bottom
	/// banner and report the stage number to analytics.
	/// </summary>
	private void SetHintFirst(){
		hintData = hintSetting.GetHintData(showHintNumber());
		GO["TextFirst"].GetComponent<TextMeshProUGUI>().text = hintData.hintFirst;
		AdController.HideRectangleBanner();
		AdController.ShowBottomBanner();

		Analytics.CustomEvent("HintFirst", new Dictionary<string, object>{{"HintFirst", showHintNumber()}});
		Debug.Log("Tester SetHintFirst" + hintData.hintFirst);
	}

	private void SetHintSecond(){
		hintData = hintSetting.GetHintData(showHintNumber());
		GO["TextSecond"].GetComponent<TextMeshProUGUI>().text = hintData.hintSecond;
		AdController.HideRectangleBanner();
		AdController.ShowBottomBanner();
		Analytics.CustomEvent("HintSecond", new Dictionary<string, object>{{"HintSecond", showHintNumber()}});
		Debug.Log("Tester SetHintSecond" + hintData.hintSecond);
	}

	private void SetAnswer(){
		hintData = hintSetting.GetHintData(showHintNumber());
		GO["TextAnswer"].GetComponent<TextMeshProUGUI>().text = hintData.answer;
		// Stage 14 is the only answer that activates the extra Image object.
		if(showHintNumber() == 14){
			GO["Image"].SetActive(true);
		}
		AdController.HideRectangleBanner();
		AdController.ShowBottomBanner();
		Analytics.CustomEvent("Answer", new Dictionary<string, object>{{"Answer", showHintNumber()}});
		Debug.Log("Tester SetAnswer" + hintData.answer);
	}

	private void OpenPopupShowMovie(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}

	private void OpenPopupNoMovie(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_NoMovie")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}

	/// <summary>
	/// Uses the buttonName stored by ShowHintSecond or ShowAnswer to choose which unlock flag to
	/// set for the current stage; if buttonName is still null, only the menu is refreshed. The text
	/// is filled in without switching panels. SetHintMenu then redraws the unlocked sprites and
	/// restores the menu banner layout, and clearing watchVideo last stops Update from repeating
	/// this.
	/// </summary>
	private void MovieFinishAction(){
		if(buttonName == "Hint"){
			UserData.SetFlag("HintSecondOpen_" + showHintNumber(),true);
			SetHintSecond();
		}else if(buttonName == "Answer"){
			UserData.SetFlag("AnswerOpen_" + showHintNumber(),true);
			SetAnswer();
		}

		Debug.Log("Tester MovieFinishAction" + UserData.GetFlag("HintSecondOpen_" + showHintNumber()));
		SetHintMenu();

		GameAdManager.watchVideo = false;
	}

	public void ShowHintMenu(){
		GO["HintMenu"].SetActive(true);
		GO["HintFirst"].SetActive(false);
		GO["HintSecond"].SetActive(false);
		GO["Answer"].SetActive(false);

		SetHintMenu();
	}

	public void ShowHintFirst(){
		GO["HintMenu"].SetActive(false);
		GO["HintFirst"].SetActive(true);
		GO["HintSecond"].SetActive(false);
		GO["Answer"].SetActive(false);

		SetHintFirst();
	}

	/// <summary>
	/// A locked tier records which tier to unlock and opens the video popup instead of showing
	/// anything; the panel appears only on a later tap, once the flag is set.
	/// </summary>
	public void ShowHintSecond(){
		if(!UserData.GetFlag("HintSecondOpen_" + showHintNumber())){
			buttonName = "Hint";
			OpenPopupShowMovie();
		}else{
			GO["HintMenu"].SetActive(false);
			GO["HintFirst"].SetActive(false);
			GO["HintSecond"].SetActive(true);
			GO["Answer"].SetActive(false);

			SetHintSecond();
		}
	}

	/// <summary>
	/// Follows the same lock flow as ShowHintSecond, keyed by AnswerOpen_ and buttonName "Answer".
	/// </summary>
	public void ShowAnswer(){
		if(!UserData.GetFlag("AnswerOpen_" + showHintNumber())){
			buttonName = "Answer";
			OpenPopupShowMovie();
		}else{
			GO["HintMenu"].SetActive(false);
			GO["HintFirst"].SetActive(false);
			GO["HintSecond"].SetActive(false);
			GO["Answer"].SetActive(true);

			SetAnswer();
		}
	}

	public void OnClickButtonBack(){
		Sound.PlaySE("pyoko");
		HintManager.ChangeScene("GameScene");
	}

	public void OpenPopupTutorial(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}
}
