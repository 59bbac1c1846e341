/*
 * Drives the title screen. On activation it clears the hint and game-over-animation flags, records
 * a play, stops other sound and syncs the sound icons. Its buttons start or resume the game, open
 * external links, toggle sound and open popups.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norriria.gameworks;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class TitleManager : LayoutController {
	public GameObject soundON;
	public GameObject soundOFF;

	public GameObject popup;

	public override IEnumerator OnActiveLayout(){
		UserData.SetFlag("IsHint",false);
		UserData.SetFlag("StartGameOverAnimation",false);
		Sound.StopAllSound();
		Sound.PlayBGM("Title");
		UserData.SetPlayCount();
		SoundSwitchImageChange();
		SingletonMono<GameAdManager>.Instance.RemoveBanner();
		yield return null;
	}

	private void Update(){

	}

	public void OnClickStart(){
		Sound.PlaySE("pyoko");
		// Without GameStart the player goes to the manga; otherwise the continue popup appears
		// first.
		if(!UserData.GetFlag("GameStart")){
			ChangeScene("MangaScene");
		}else{
			OpenPopupContinue();
		}
	}

	/// <summary>
	/// Goes to GameScene when GameStart is set and falls back to the manga when it is not.
	/// </summary>
	public void OnClickContinue(){
		Sound.PlaySE("pyoko");
		if(!UserData.GetFlag("GameStart")){
			ChangeScene("MangaScene");
		}else{
			ChangeScene("GameScene");
		}
	}

	public void OnClickOtherApp(){
		Sound.PlaySE("pyoko");
		Analytics.CustomEvent("OnClickOtherApp");
		Application.OpenURL(URL.OtherAppURL());
	}

	public void OnClickBanner(){
		Sound.PlaySE("pyoko");
		Application.OpenURL(URL.HelpTheCat1URL());
	}

	public void OnClickPrivacyPolicy(){
		Sound.PlaySE("pyoko");
		Application.OpenURL(URL.PrivacyPolicyURL());
	}

	public void SoundSwitchChange(){
		if(!Sound.isEnable){
			Sound.SetSoundEnable();
		}else{
			Sound.SetSoundDisable();
		}

		SoundSwitchImageChange();
	}

	/// <summary>
	/// Exactly one of the two icons is active, matching Sound.isEnable after any toggle.
	/// </summary>
	private void SoundSwitchImageChange(){
		if(!Sound.isEnable){
			soundON.SetActive(false);
			soundOFF.SetActive(true);
		}else{
			soundON.SetActive(true);
			soundOFF.SetActive(false);
		}
	}

	public void OpenPopupContinue(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_Continue")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}

	public void OpenPopupReview(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_Review")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}
}
