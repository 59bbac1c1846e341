/*
 * Plays a horizontally scrolling manga strip, showing the opening or, once GameClear is set, the
 * ending. clickCount is the page index shared by the Next and Return handlers. Each change moves
 * the active strip to moveDistance times the index and updates the Return button, and pressing
 * Next on the last page changes the scene.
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

public class MangaSceneManager : LayoutController{
	public string status;

	public Dictionary<string,GameObject> GO = new Dictionary<string, GameObject>();

	private Transform moveTF;

	private float moveDistance = -1000f;
	private int clickCount;
	private float movePosition;
	private int openingMax = 4;
	private int endingMax = 1;

	public GameObject popup;

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();
		Sound.StopAllSound();
		Sound.PlayBGM("manga");

		ClickEvent.SetOnClickEvent(GO["ButtonNext"], () => OnClickButtonNext(), true, 0);
		ClickEvent.SetOnClickEvent(GO["ButtonReturn"], () => OnClickButtonReturn(), true, 0);

		if(UserData.GetFlag("GameClear")){
			status = "Ending";
		}else{
			status = "Opening";
		}

		if(status == "Opening"){
			GO["Opening"].SetActive(true);
			GO["Ending"].SetActive(false);
			moveTF = GO["Opening"].transform;
		}else if(status == "Ending"){
			GO["Opening"].SetActive(false);
			GO["Ending"].SetActive(true);
			moveTF = GO["Ending"].transform;
		}
		// Activation resets the strip to page 0, so re-entering the scene always starts at the
		// first page.
		moveTF.localPosition = new Vector3(0f,0f,0f);
		clickCount = 0;
		SingletonMono<GameAdManager>.Instance.RemoveBanner();

		yield return null;
	}

	public void OnClickButtonNext(){
		Sound.PlaySE("pyoko");
		if(status == "Opening"){
			// An openingMax of 4 gives five pages, indices 0 to 4, and Next on page 4 goes to
			// GameScene. The ending's max of 1 gives two pages before ClearScene.
			if(clickCount >= openingMax){
				ChangeScene("GameScene");
				return;
			}
		}else if(status == "Ending"){
			if(clickCount >= endingMax){
				ChangeScene("ClearScene");
				return;
			}
		}
		clickCount++;
		// For example, page 2 slides the strip to x = -2000 over 0.5 s.
		movePosition = moveDistance * clickCount;
		moveTF.DOLocalMove(new Vector3(movePosition,0f,0f),0.5f);
		SetButtonReturn();
	}

	public void OnClickButtonReturn(){
		Sound.PlaySE("pyoko");
		// Return on the first page does nothing, which keeps clickCount from going negative.
		if(clickCount == 0){
			return;
		}
		clickCount--;
		movePosition = moveDistance * clickCount;
		moveTF.DOLocalMove(new Vector3(movePosition,0f,0f),0.5f);
		SetButtonReturn();
	}

	/// <summary>
	/// Both statuses hide Return only on page 0; any other status leaves the button unchanged.
	/// </summary>
	private void SetButtonReturn(){
		if(status == "Opening"){
			if(clickCount == 0){
				GO["ButtonReturn"].SetActive(false);
			}else{
				GO["ButtonReturn"].SetActive(true);
			}
		}else if(status == "Ending"){
			if(clickCount == 0){
				GO["ButtonReturn"].SetActive(false);
			}else{
				GO["ButtonReturn"].SetActive(true);
			}
		}
	}

	public void OpenPopupSynopsis(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}
}
