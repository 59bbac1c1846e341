/*
 * Covers the review popup after the logo animation, the video-offer screen with and without a
 * video, and interstitials after pauses on the play screen. The tests set UserData values directly
 * and send EndAnimation to the logo to reach each case.
 */
using UnityEngine;
using Xunit;

public class JoinTests
{
	[Fact]
	public void TheLogoOpensTheReviewPopupOnEveryThirdPlayUntilTheOptOut()
	{
		World.Boot();
		GameObject popup = GameObject.Find("TitleManager").GetComponent<TitleManager>().popup;
		// A play count of 4 is not a multiple of three, so no popup opens; a count of 3 opens it.
		UserData.SetInt("PlayCount", 4);
		GameObject.Find("Logo").SendMessage("EndAnimation");
		Engine.RunFrame();
		Assert.Null(World.Shown(popup));

		UserData.SetInt("PlayCount", 3);
		GameObject.Find("Logo").SendMessage("EndAnimation");
		Engine.RunFrame();
		Assert.Equal("Popup_Review(Clone)", World.Shown(popup));

		// After the opt-out, the popup stays closed even though the count is still 3.
		popup.transform.GetChild(0).GetComponent<ReviewController>().OnClickButtonNotShow();
		GameObject.Find("Logo").SendMessage("EndAnimation");
		Engine.RunFrame();
		Assert.Null(World.Shown(popup));
	}

	[Fact]
	public void OkWithAVideoLeadsToGameOver()
	{
		World.Boot();
		World.Load("MovieAdBeforeScene");

		GameObject.Find("MovieAdBeforeManager").GetComponent<MovieAdBeforeManager>().OnClickButtonOk();
		Engine.Run(0.1f);

		Assert.Equal("GameOverScene", World.Scene);
		// One rewarded video plays, and watchMovie is false again afterwards.
		Assert.Equal(1, World.Count("Ad: rewarded video"));
		Assert.False(AdController.watchMovie);
	}

	[Fact]
	public void OkWithNoVideoShowsTheNoticeAndStays()
	{
		World.Boot();
		World.Load("MovieAdBeforeScene");
		// With no video available, OK shows the no-movie notice and the scene stays.
		GameAdManager.Instance.videoAvailable = false;
		MovieAdBeforeManager manager = GameObject.Find("MovieAdBeforeManager").GetComponent<MovieAdBeforeManager>();

		manager.OnClickButtonOk();
		Engine.Run(0.1f);

		Assert.Equal("MovieAdBeforeScene", World.Scene);
		Assert.Equal("Popup_NoMovie(Clone)", World.Shown(manager.popup));
		Assert.False(AdController.watchMovie);
	}

	[Fact]
	public void PausesOnThePlayScreenShowOneInterstitialAtTheCount()
	{
		World.Play();
		// InstCounter - 1 pause-and-resume pairs stay below the threshold; PausedCount counts each
		// pair.
		for (int i = 1; i < GameAdManager.InstCounter; i++) PauseAndResume();
		Assert.Equal(0, World.Count("Ad: interstitial"));
		Assert.Equal(GameAdManager.InstCounter - 1, UserData.GetInt("PausedCount"));

		// The pause that reaches the count shows one ad, resets PausedCount and clears the pause
		// flag.
		PauseAndResume();

		Assert.Equal(1, World.Count("Ad: interstitial"));
		Assert.Equal(0, UserData.GetInt("PausedCount"));
		Assert.False(UserData.GetFlag("pause"));
	}

	static void PauseAndResume()
	{
		// A frame after each pause change lets the game react to each state separately.
		Engine.Pause(true);
		Engine.RunFrame();
		Engine.Pause(false);
		Engine.RunFrame();
	}
}
