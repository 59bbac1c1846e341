/*
 * Drives the title, comic, clear and synopsis screens through World and Engine. Each test checks
 * which scene is active, which popup sits last in a container, which saved flags and PlayerPrefs
 * values changed, and which lines were written to the captured console log. Each test starts from
 * World.Boot, which wipes saves unless told otherwise. Simulated time is then advanced with
 * Engine.Run or Engine.RunFrame before asserting, so that scene changes and newly made popups can
 * take effect.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class TitleTests
{
	/// <summary>
	/// Looked up on each use because loading a scene makes a new manager object; after
	/// World.Load("TitleScene") this finds the new scene's TitleManager.
	/// </summary>
	static TitleManager Title { get { return GameObject.Find("TitleManager").GetComponent<TitleManager>(); } }
	static MangaSceneManager Manga { get { return GameObject.Find("MangaSceneManager").GetComponent<MangaSceneManager>(); } }

	/// <summary>
	/// Runs one frame so that a popup opened by the previous call is in place, then takes the
	/// container's last child, the newest, and returns its T component.
	/// </summary>
	static T Popup<T>(GameObject container)
	{
		Engine.RunFrame();
		return container.transform.GetChild(container.transform.childCount - 1).GetComponent<T>();
	}

	// The OpenURL lines logged so far, in order.
	static string[] Opened()
	{
		// Lines must start with the prefix, unlike World.Count, which matches anywhere in a line.
		return World.Log.ToString().Split('\n').Where(line => line.StartsWith("OpenURL ")).ToArray();
	}

	[Fact]
	public void StartOnAFirstPlayOpensTheComic()
	{
		World.Boot();
		// With no GameStart flag saved, both Continue and Start lead to the comic rather than the
		// play screen.
		Title.OnClickContinue();
		Engine.Run(0.1f);
		Assert.Equal("MangaScene", World.Scene);

		World.Load("TitleScene");
		Title.OnClickStart();
		Engine.Run(0.1f);
		Assert.Equal("MangaScene", World.Scene);
	}

	[Fact]
	public void StartWithASaveAsksToContinueAndContinueGoesToThePlay()
	{
		World.Boot();
		// GameStart marks a save, so Start now shows the Continue popup and stays on the title
		// until Continue is pressed.
		UserData.SetFlag("GameStart");

		Title.OnClickStart();
		Engine.Run(0.1f);
		Assert.Equal("Popup_Continue(Clone)", World.Shown(Title.popup));
		Assert.Equal("TitleScene", World.Scene);

		Title.OnClickContinue();
		Engine.Run(0.1f);
		Assert.Equal("GameScene", World.Scene);
	}

	[Fact]
	public void TheSoundSwitchFlipsTheIconsAndTheNextStartReadsItBack()
	{
		World.Boot();
		Assert.True(Title.soundON.activeSelf);

		Title.SoundSwitchChange();
		Assert.False(Title.soundON.activeSelf);
		Assert.True(Title.soundOFF.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound_enable", 1));
		// Writing 1 and calling Initialize again checks that a second Initialize leaves isEnable
		// false; 0 is written back so the reboot reads the switched-off value.
		PlayerPrefs.SetInt("Sound_enable", 1);
		Sound.Initialize();
		Assert.False(Sound.isEnable);
		PlayerPrefs.SetInt("Sound_enable", 0);

		// keepSaves keeps PlayerPrefs, so the reboot reads Sound_enable 0: sound stays off, the
		// listener volume is 0 and the OFF icon shows until the switch turns it back to 1.
		World.Boot(keepSaves: true);
		Assert.False(Sound.isEnable);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Title.soundOFF.activeSelf);
		Title.SoundSwitchChange();
		Assert.True(Title.soundON.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void TheLinksOpenTheirAddresses()
	{
		World.Boot();
		// The banner address is checked only by its store prefix, and keeps that prefix even with
		// the platform set to iOS.
		Initializer.platformMode = Initializer.PlatformMode.iOS;

		Title.OnClickOtherApp();
		Title.OnClickBanner();
		Title.OnClickPrivacyPolicy();

		string[] opened = Opened();
		Assert.Equal(3, opened.Length);
		Assert.Equal("OpenURL " + URL.OtherAppURL(), opened[0]);
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/", opened[1]);
		Assert.Equal("OpenURL " + URL.PrivacyPolicyURL(), opened[2]);
		Assert.Equal(1, World.Count("Analytics OnClickOtherApp"));
	}

	[Fact]
	public void ContinueYesWipesTheSaveAndNoKeepsIt()
	{
		World.Boot();
		UserData.SetFlag("GameStart");
		// Item 1 is set to 5 so that the wipe shows up as a count of 0.
		UserData.SetItemNumber(1, 5);

		Title.OpenPopupContinue();
		// No closes the popup and keeps the save; Yes below clears the flags and item counts and
		// goes to the comic.
		Popup<ContinueController>(Title.popup).OnClickButtonNo();
		Engine.Run(0.1f);
		Assert.Null(World.Shown(Title.popup));
		Assert.Equal("TitleScene", World.Scene);
		Assert.True(UserData.GetFlag("GameStart"));

		Title.OpenPopupContinue();
		Popup<ContinueController>(Title.popup).OnClickButtonYes();
		Engine.Run(0.1f);
		Assert.Equal("MangaScene", World.Scene);
		Assert.False(UserData.GetFlag("GameStart"));
		Assert.Equal(0, UserData.GetItemNumber(1));
	}

	[Fact]
	public void ReviewOpensTheStoreAndNotShowStoresTheOptOut()
	{
		World.Boot();
		Title.OpenPopupReview();
		Popup<ReviewController>(Title.popup).OnClickButtonReview();
		Engine.RunFrame();
		Assert.Equal(1, World.Count("OpenURL " + URL.GetStoreURL()));
		Assert.Null(World.Shown(Title.popup));
		// Review opens the store and closes the popup without storing the opt-out; only NotShow
		// stores it.
		Assert.False(UserData.IsGetNoReviewPopup());

		Title.OpenPopupReview();
		Popup<ReviewController>(Title.popup).OnClickButtonNotShow();
		Assert.True(UserData.IsGetNoReviewPopup());
	}

	[Fact]
	public void TheOpeningSlidesFourPagesAndTheFifthNextStartsThePlay()
	{
		World.Boot();
		World.Load("MangaScene");
		Transform strip = GameObject.Find("Opening").transform;

		World.Tap("ButtonReturn");
		Assert.Equal(0f, strip.localPosition.x);
		// Each Next moves the strip 1000 to the left with 0.6 s between taps: four taps take x
		// from 0 to -4000, and the fifth Next loads GameScene.
		World.Tap(0.6f, "ButtonNext", "ButtonNext", "ButtonNext", "ButtonNext");
		Assert.Equal(-4000f, strip.localPosition.x);
		Assert.Equal("MangaScene", World.Scene);

		World.Tap("ButtonNext");
		Assert.Equal("GameScene", World.Scene);
	}

	[Fact]
	public void AfterTheEscapeTheEndingShowsAndItsSecondNextOpensTheClearScreen()
	{
		World.Boot();
		// With GameClear saved, the comic shows the Ending strip instead of the Opening: the first
		// Next moves it to -1000 and the second goes to ClearScene.
		UserData.SetFlag("GameClear");
		World.Load("MangaScene");
		Assert.NotNull(GameObject.Find("Ending"));
		Assert.Null(GameObject.Find("Opening"));

		World.Tap("ButtonNext");
		Assert.Equal(-1000f, GameObject.Find("Ending").transform.localPosition.x);
		Assert.Equal("MangaScene", World.Scene);
		World.Tap("ButtonNext");
		Assert.Equal("ClearScene", World.Scene);
	}

	[Fact]
	public void TheClearScreenCountsTheClearItsButtonsOpenTheirLinksAndTopGoesToTheTitle()
	{
		World.Boot();
		// Counted before the load because boot may already have logged removals; the clear scene
		// must add exactly one.
		int bannersRemoved = World.Count("Ad: banner removed");
		World.Load("ClearScene");
		Assert.Equal(1, World.Count("Analytics Clear"));
		Assert.Equal(bannersRemoved + 1, World.Count("Ad: banner removed"));

		ClearManager clear = GameObject.Find("ClearManager").GetComponent<ClearManager>();
		clear.OnClickButtonReview();
		clear.OnClickOtherApp();
		clear.OnClickBanner();
		clear.OnClickButtonTwitter();
		string[] opened = Opened();
		Assert.Equal(4, opened.Length);
		Assert.Equal("OpenURL " + URL.GetStoreURL(), opened[0]);
		Assert.Equal("OpenURL " + URL.OtherAppURL(), opened[1]);
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/", opened[2]);
		// The review and banner buttons both open store addresses, but not the same one.
		Assert.NotEqual(opened[0], opened[2]);
		Assert.Equal("OpenURL " + URL.GetTwitterURL(), opened[3]);
		Assert.Equal(1, World.Count("Analytics OnClickButtonReview"));
		Assert.Equal(1, World.Count("Analytics OnClickBanner"));

		clear.OnClickButtonTop();
		Engine.Run(0.3f);
		Assert.Equal("TitleScene", World.Scene);
	}

	[Fact]
	public void TheSynopsisShowsTheJapaneseOrTheOverseasText()
	{
		// ja-JP gets the Japanese synopsis; fr-FR gets the overseas text, which starts
		// differently.
		World.Boot("ja-JP");
		World.Load("MangaScene");
		Manga.OpenPopupSynopsis();
		Engine.RunFrame();
		Assert.StartsWith("海賊たちに", GameObject.Find("Text").GetComponent<TextMeshProUGUI>().text);

		World.Boot("fr-FR");
		World.Load("MangaScene");
		Manga.OpenPopupSynopsis();
		Engine.RunFrame();
		Assert.StartsWith("好不容易", GameObject.Find("Text").GetComponent<TextMeshProUGUI>().text);
	}
}
