/*
 * Popup that offers a hint in exchange for a video ad. OnActiveLayout writes the offer by
 * language. OnClickShow silences the sound and asks the GameAdManager singleton for a video, with
 * one callback for success and one for failure. onclickClose hides the noad panel and closes the
 * popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norriria.gameworks;

public class ShowMovieController : LayoutController {

	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    /// <summary>
    /// Public field set in the Inspector and shown when the video fails; if it is unset, the
    /// failure callback and onclickClose throw.
    /// </summary>
    public GameObject noad;

    #region ポップアップ特有処理

    public void View(){

    }

    public void Hide(){
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();

		if(Initializer.language != "Japanese"){
			descriptionText.text = "观看广告\n就可以获得提示哦！";
		}
		else{
            descriptionText.text = "動画を視聴して\nヒントを見ますか？";
        }

        yield return null;
    }
    #endregion

    #region OnClick

    public void OnClickShow(){
        Debug.Log("Tester OnClickShow");

        // All SE stop and the BGM fades over 0.5 s before the video is requested; nothing in this
        // class restarts the BGM.
        Sound.StopAllSE();
        Sound.StopBGM(0.5f);

        SingletonMono<GameAdManager>.Instance.ShowVideo(() =>
                                                        {
                                                            Debug.Log("播放视频广告成功");

                                                            // On success watchVideo is raised and the popup
                                                            // closes. On failure watchVideo is lowered and the
                                                            // popup stays open with noad shown.
                                                            GameAdManager.watchVideo = true;
                                                            Hide();
                                                        },
                                                        () =>
                                                        {
                                                            Debug.Log("播放视频广告失败");

                                                            GameAdManager.watchVideo = false;

                                                            noad.SetActive(true);
                                                        });
	}

    public void onclickClose()
    {
        noad.SetActive(false);
        Hide();
    }
    #endregion
}
