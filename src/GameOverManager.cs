/*
 * Runs the game-over screen: on activation it maps the objects under CanvasClear, lowers
 * PausedCount by one, stops all sound and hides both banners. Continue sets a flag and returns to
 * GameScene, and the share button forwards to ShareController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using com.norriria.gameworks;

public class GameOverManager : LayoutController{
    AtlasSprite atlasSprite1;
	Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
		ObjectController.GetAllGameObject(GameObject.Find("CanvasClear"));
		GO = ObjectController.ObjectGO;
		int pausedCount = UserData.GetInt("PausedCount");
		// Example: a count of 0 becomes -1; GameManager.Update compares this count with
		// InstCounter.
		pausedCount--;
		UserData.SetInt("PausedCount", pausedCount);
		Sound.StopAllSound();
		AdController.HideBottomBanner();
		AdController.HideTopBanner();
		yield return null;
	}

	public void OnClickButtonContinue()
	{
		Sound.PlaySE("pyoko", 1f);

		// This flag makes GameManager.FirstRoom keep the saved room instead of resetting to room
		// 1.
		UserData.SetFlag("GameOverContinue", true);
		ChangeScene("GameScene");
	}

	public void OnClickButtonTwitter()
	{
		Sound.PlaySE("pyoko", 1f);

		GO["ButtonTwitter"].GetComponent<SocialConnector.ShareController>().OnClickShare();
	}
}
