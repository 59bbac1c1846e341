/*
 * Shows the screen before the game-over scene, where OK asks GameAdManager for a video. The first
 * callback sets AdController.watchMovie for Update to pick up, and the second opens the no-movie
 * popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using com.norriria.gameworks;

public class MovieAdBeforeManager : LayoutController{
	private Dictionary<string,GameObject> GO = new Dictionary<string, GameObject>();
	private AtlasSprite atlasSprite;

	public GameObject popup;

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(GameObject.Find("CanvasMovieAdBefore"));
		GO = ObjectController.ObjectGO;
		Sound.StopAllSound();
		Sound.PlaySE("Thinking");

		AdController.HideAdXBottomBanner();

		yield return null;
	}

	void Update(){
		if(!AdController.watchMovie){
			return;
		}

		MovieFinishAction();
	}

	/// <summary>
	/// Clearing watchMovie stops Update from changing the scene again on the next frame.
	/// </summary>
	private void MovieFinishAction(){
		ChangeScene("GameOverScene");
		AdController.watchMovie = false;
	}

	public void OnClickButtonOk(){
		Sound.PlaySE("pyoko");
		SingletonMono<GameAdManager>.Instance.ShowVideo(() => AdController.watchMovie = true, () => OpenPopupNoMovie());
	}

	private void OpenPopupNoMovie(){
		GameObject _prefab = Instantiate(Resources.Load("Prefabs/Popup/Popup_NoMovie")) as GameObject;
		_prefab.transform.SetParent (popup.transform, false);
	}
}
