/*
 * Checks the bear fight in room 7 and the hint screen. It covers winning with a selected item,
 * losing through the video screen to game over and back, and the hint step that quest flags set.
 * It also covers videos unlocking the second hint and the answer, and the interstitial after
 * repeated hint visits. Static helpers find hint objects by name and step the engine clock between
 * actions. Each test starts from World.Play.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class BattleAndHintTests
{
	/// <summary>
	/// Quest flags in the order the hint step follows. Setting the first n moves the step to n + 1,
	/// so two flags give step 3 (checked at 107). Setting all seventeen still gives step 17,
	/// because hint data has no step 18 (GetHintData(18) throws in PlayScreenTests).
	/// </summary>
	static readonly string[] hintChain =
	{
		"UseItemButtonAsh", "ShelfButtonQuestClear", "WindowBottomQuestClear", "OnClickTrap", "DoorQuestClear",
		"GetItemSword", "ShelfDoorQuestClear", "GetItemGrilledFish", "GetItemHairRestorer", "WoodBoxQuestClear",
		"SynthesisItemBrush", "UseItemBall", "UseItemPropeller", "ToolBoxQuestClear", "UseItemKey", "GetItemDish",
		"MouseBoxQuestClear"
	};

	/// <summary>
	/// These three helpers look objects up on every use rather than caching them, so they find
	/// whatever instance the current scene holds. Hint reads the expected text from HintSetting
	/// instead of hard-coding it.
	/// </summary>
	static HintManager Hints { get { return GameObject.Find("HintManager").GetComponent<HintManager>(); } }
	static HintSettingBase Hint(int step) { return GameObject.Find("HintSetting").GetComponent<HintSetting>().GetHintData(step); }
	static string Shown(string text) { return GameObject.Find(text).GetComponent<TextMeshProUGUI>().text; }

	static void ToHints()
	{
		// The 0.8 s wait lets the play screen settle before the hint press. The 0.2 s afterwards
		// is enough to reach HintScene, as PlayScreenTests shows.
		Engine.Run(0.8f);
		World.GM.OnClickHintButton();
		Engine.Run(0.2f);
	}

	static void Bear(params string[] events)
	{
		// Sends animation event names straight to the bear's animation object in the given order,
		// standing in for the events its clips would fire.
		foreach (string e in events) World.Part("BearAnimation").SendMessage(e);
	}

	static GameManager InRoom7()
	{
		GameManager gm = World.Play();
		// Jumps straight to room 7, where the bear is, then waits 0.5 s for the room to be built.
		gm.ChangeRoom(7);
		Engine.Run(0.5f);
		return gm;
	}

	[Fact]
	public void FightingWithTheGrilledFishWinsAndTheBossGivesTheHairRestorer()
	{
		GameManager gm = InRoom7();
		World.Tap("Bear1");
		// Escaping leaves the bear in place but closes the command panel.
		World.Tap("ButtonEscape");
		Assert.NotNull(World.Part("Bear1"));
		Assert.Null(World.Part("Command"));

		gm.GetItem(12, false);
		World.Select(12);
		World.Tap("Bear1");
		World.Tap(1.1f, "ButtonFight");
		// With item 12 selected, the fight consumes it: the fish flag is set, the bag empties and
		// the Victory trigger fires.
		Assert.True(UserData.GetFlag("UseItemFish"));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, World.Bag);
		Assert.Equal(new[] { "Victory" }, World.Part("BearAnimation").GetComponent<Animator>().triggers);

		// Bear1 disappears and BattleEnd is set only after the victory events, including
		// EndAnimation, plus one frame.
		Bear("StartAnimation", "ChangeCommandText", "HideCommand", "EndAnimation");
		Engine.RunFrame();
		Assert.True(UserData.GetFlag("BattleEnd"));
		Assert.Null(World.Part("Bear1"));
		World.Get("Boss2");
		World.Tap("Boss2");
		// The boss hands over item 13, which goes into the first slot.
		Assert.Equal(new[] { 13, 0, 0, 0, 0, 0 }, World.Bag);
	}

	[Fact]
	public void LosingTheFightGoesThroughTheVideoToGameOverAndContinueReturnsToRoom7()
	{
		InRoom7();
		World.Tap("Bear1");
		// With nothing selected, tapping Bear1 then Bear2 still brings up the fight button.
		World.Tap("Bear2");
		Assert.NotNull(World.Part("ButtonFight"));
		World.Tap(1.1f, "ButtonFight");
		Assert.False(UserData.GetFlag("UseItemFish"));
		Assert.Equal(new[] { "GameOver" }, World.Part("BearAnimation").GetComponent<Animator>().triggers);
		// The game-over events lead to the video-offer scene, not straight to the game-over scene.
		Bear("StartAnimation", "ChangeCommandTextGameOver", "ChangeSceneGameOver");
		Engine.Run(0.2f);
		Assert.Equal("MovieAdBeforeScene", World.Scene);

		// Video is available by default, so OK moves on to GameOverScene.
		GameObject.Find("MovieAdBeforeManager").GetComponent<MovieAdBeforeManager>().OnClickButtonOk();
		Engine.Run(0.2f);
		Assert.Equal("GameOverScene", World.Scene);
		GameOverManager gameOver = GameObject.Find("GameOverManager").GetComponent<GameOverManager>();
		gameOver.OnClickButtonTwitter();
		Assert.Equal(1, World.Count("Share: share sheet opened"));
		// Continue reloads the play scene in room 7, where the fight was lost.
		gameOver.OnClickButtonContinue();
		Engine.Run(0.3f);
		Assert.Equal("GameScene", World.Scene);
		Assert.Equal("Room7(Clone)", World.Shown(World.GM.room));
	}

	[Fact]
	public void TheHintStepFollowsTheFlagsAndTheFirstHintShowsItsText()
	{
		World.Play();
		// Tapping the coat leaves the get-item popup open. A hint press under it keeps GameScene,
		// so the popup must be closed before the hint screen can be reached.
		World.Tap("Coat");
		World.GM.OnClickHintButton();
		Engine.Run(0.2f);
		Assert.Equal("GameScene", World.Scene);
		World.Close();

		UserData.SetFlag("UseItemButtonAsh");
		UserData.SetFlag("ShelfButtonQuestClear");
		ToHints();
		Hints.ShowHintFirst();
		Assert.Equal(Hint(3).hintFirst, Shown("TextFirst"));
		Hints.OnClickButtonBack();
		Engine.Run(0.3f);
		Assert.Equal("GameScene", World.Scene);

		foreach (string flag in hintChain) UserData.SetFlag(flag);
		ToHints();
		Hints.ShowHintFirst();
		Assert.Equal(Hint(17).hintFirst, Shown("TextFirst"));

		// The tutorial opened from the hint screen takes two clicks: the first swaps Tutorial1 for
		// Tutorial2, the second closes the popup.
		Hints.OpenPopupTutorial();
		Engine.RunFrame();
		Assert.Equal("Popup_Tutorial1(Clone)", World.Shown(Hints.popup));
		Tutorial1Controller tutorial = Hints.popup.transform.GetChild(0).GetComponent<Tutorial1Controller>();
		tutorial.OnClickTutorial();
		Assert.Null(GameObject.Find("Tutorial1"));
		Assert.NotNull(GameObject.Find("Tutorial2"));
		tutorial.OnClickTutorial();
		Engine.RunFrame();
		Assert.Null(World.Shown(Hints.popup));
	}

	[Fact]
	public void TheSecondHintAndTheAnswerOpenOnlyAfterAVideo()
	{
		World.Play();
		ToHints();
		// The second hint is locked at first, so the call opens the video popup instead of
		// HintSecond.
		Hints.ShowHintSecond();
		Engine.RunFrame();
		Assert.Equal("Popup_ShowMovie(Clone)", World.Shown(Hints.popup));
		Assert.Null(GameObject.Find("HintSecond"));

		// Watching the video sets HintSecondOpen_1 (1 being a new game's step), shows the text and
		// closes the popup.
		Hints.popup.transform.GetChild(0).GetComponent<ShowMovieController>().OnClickShow();
		Engine.Run(0.1f);
		Assert.True(UserData.GetFlag("HintSecondOpen_1"));
		Assert.Equal(Hint(1).hintSecond, Shown("TextSecond"));
		Assert.Null(World.Shown(Hints.popup));
		// Once unlocked, the second hint opens directly without the popup.
		Hints.ShowHintSecond();
		Assert.NotNull(GameObject.Find("HintSecond"));

		// With no video available, pressing Show on the answer popup leaves the popup open with
		// the NoAd notice, and the answer stays locked.
		GameAdManager.Instance.videoAvailable = false;
		Hints.ShowAnswer();
		Engine.RunFrame();
		ShowMovieController showMovie = Hints.popup.transform.GetChild(0).GetComponent<ShowMovieController>();
		showMovie.OnClickShow();
		Engine.Run(0.1f);
		Assert.Equal("Popup_ShowMovie(Clone)", World.Shown(Hints.popup));
		Assert.NotNull(GameObject.Find("NoAd"));
		Assert.False(UserData.GetFlag("AnswerOpen_1"));
		Assert.Null(Shown("TextAnswer"));
		// Close is the only way out of the popup in this case.
		showMovie.onclickClose();
		Engine.RunFrame();
		Assert.Null(World.Shown(Hints.popup));
	}

	[Fact]
	public void AfterThreeHintVisitsThePlayScreenShowsOneInterstitial()
	{
		World.Play();
		// The zero-ad check runs before each visit, so the ad may appear only after the last
		// return, when InstCounter visits are reached.
		for (int visit = 1; visit <= GameAdManager.InstCounter; visit++)
		{
			Assert.Equal(0, World.Count("Ad: interstitial"));
			ToHints();
			Hints.OnClickButtonBack();
			Engine.Run(0.3f);
		}
		Assert.Equal(1, World.Count("Ad: interstitial"));
		// One interstitial shows and the visit counter resets to 0.
		Assert.Equal(0, UserData.GetInt("showHintCount"));
	}
}
