/*
 * Sets the game up for tests without scenes or assets. Boot resets the engine, saved prefs and the
 * game's static state, sends console output into Log, and registers one prefab object per prefabs
 * entry. It also hooks scene loads so PutScene makes each scene's objects and fills the fields
 * their managers read. Boot then makes Initializer and BootManager and runs 0.1 s, which reaches
 * the title screen. Tests change scenes with Load, press objects found by Part through Tap,
 * Panels, Select and Get, and read results through Count, Shown, TapText and Bag. Parallel runs
 * are turned off for the assembly because all of this is shared static state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using com.norriria.gameworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests: a fresh world, the prefabs and the scenes' objects that
/// the engine's assets would hold, and the game booted through Initializer and BootManager.
/// </summary>
static class World
{
	// "path Controller: children". Each child gets a collider, a sprite and an animator; '-' starts
	// it inactive, "=Type" adds that component.
	internal static readonly string[] prefabs =
	{
		"Popup/Popup_Continue ContinueController: Text=TextMeshProUGUI",
		"Popup/Popup_Review ReviewController: Text=TextMeshProUGUI",
		"Popup/Popup_GetItem GetItemController: Item=Image ItemName=TextMeshProUGUI",
		"Popup/Popup_ItemMax ItemMaxController: Text=TextMeshProUGUI",
		"Popup/Popup_Tutorial1 Tutorial1Controller: Tutorial1 -Tutorial2",
		"Popup/Popup_NoMovie NoMovieController: Text=TextMeshProUGUI",
		"Popup/Popup_ShowMovie ShowMovieController: Text=TextMeshProUGUI -NoAd",
		"Popup/Popup_Synopsis SynopsisController: Text=TextMeshProUGUI",
		"Room1/Room1 Room1Controller: Shoes Coat Vase DoorRight",
		"Room2/Room2 Room2Controller: -WindowTopLeftCollider BrushSet DollCollider HangingScrollCollider WindowBottom WhiteCat WhiteCat1 -WhiteCat2 -WhiteCat3 Shadow -Propeller1 -Propeller2 WindowTopLeft Ramen Doll1 -Doll2 -Doll3 HangingScroll1 -HangingScroll2 Ball Dish1 -Dish2",
		"Room3/Room3 Room3Controller: DoorLeftCollider DoorRightCollider Hole Shelf1Collider Shelf1 -Shelf2 -Shelf3 -Raccoon -Rod",
		"Room4/Room4 Room4Controller: Door1 -Door2 ArmorBody ArmorSword1 -ArmorSword2 Fireplace -Fire Fish1 -Fish2 ShelfDoorLeft -Fishbowl Box1 -Box2 -Box3 WhiteCat",
		"Room5/Room5 Room5Controller: Saucepan1 -Saucepan2 -Saucepan3 -Saucepan4 -Saucepan5 ToolBox Raccoon Leaf1 -Leaf2 -WhiteCat -Smoke Smoke1 Smoke2 Smoke3 Smoke4",
		"Room6/Room6 Room6Controller: GoldfishAnimation=GoldfishAnimationController Door Temple GlassCollider Sickle Sword Pond -Ripples -Goldfish1 -Goldfish2 -God -GodShine WhiteCat Grass1 Grass2 Grass3 Grass4",
		"Room7/Room7 Room7Controller: Bear1 -BearAnimation=BearAnimationController Bear2 -Command Text=TextMeshProUGUI ButtonFight ButtonEscape Wood Boss1 -Boss2",
		"Room8/Room8 Room8Controller: FloorHole WoodBox Tansu Shouji1 -Shouji2 -Still Mouse1 -Mouse2 -MouseShadow -Fukidashi1 -Fukidashi2",
		"Room1/Detail_Shoes DetailShoesController: ButtonBatsu",
		"Room2/Detail_BrushSet DetailBrushSetController: ButtonBatsu Ink",
		"Room2/Detail_Doll DetailDollController: ButtonBatsu Face1 -Face2 -Face3",
		"Room2/Detail_HangingScroll DetailHangingScrollController: ButtonBatsu FloorDoor HangingScroll1 -HangingScroll2 -HangingScrollText Ball",
		"Room2/Detail_WindowBottom DetailWindowBottomController: ButtonBatsu DishCollider Door -Ramen Dish1 -Dish2",
		"Room2/Detail_Dish DetailDishController: ButtonBatsu Dish1 -Dish2",
		"Room2/Detail_WindowBottomQuest DetailWindowBottomQuestController: ButtonBatsu Panel1 Panel2 Panel3 Panel4 ButtonOK",
		"Room2/Detail_Floor DetailFloorController: ButtonBatsu Door Gold GoldOther",
		"Room3/Detail_WallHole DetailWallHoleController: ButtonBatsu Hole -Rope -Magnet -Key",
		"Room3/Detail_LowShelf DetailLowShelfController: ButtonBatsu Button1 -Button2 DoorLeft Tyagama -Smoke -Raccoon",
		"Room3/Detail_Otedama DetailOtedamaController: ButtonBatsu",
		"Room3/Detail_ShelfButtonQuest DetailShelfButtonQuestController: ButtonBatsu ButtonCollider -Button1 Button2",
		"Room4/Detail_Armor DetailArmorController: ButtonBatsu SwordCover -Sword -Shine",
		"Room4/Detail_ArmorShine DetailArmorShineController: ButtonBatsu",
		"Room4/Detail_DoorQuest DetailDoorQuestController: ButtonBatsu Panel1 Panel2 Panel3 Panel4 ButtonOK",
		"Room4/Detail_Fireplace DetailFireplaceController: ButtonBatsu Shine Fireplace -Fire Fish1 -Fish2",
		"Room4/Detail_ShelfDoorQuest DetailShelfDoorQuestController: ButtonBatsu -Panel Panel1 Panel2 Panel3 Panel4 ButtonOK",
		"Room4/Detail_WoodBoxQuest DetailWoodBoxQuestController: ButtonBatsu Button1 Button2 Button3 Button4 ButtonOK",
		"Room5/Detail_Saucepan DetailSaucepanController: ButtonBatsu",
		"Room5/Detail_ToolBox DetailToolBoxController: ButtonBatsu CloseBase -ClearCollider -Magnet Panel1 Panel2 Panel3 Panel4 Panel5 Panel6 Panel7 Panel8 Panel9 Panel10 Panel11 Panel12 Panel13 Panel14 Panel15 Panel16",
		"Room6/Detail_Temple DetailTempleController: ButtonBatsu DoorClose -DoorOpen Ball -BallCenter -Shine",
		"Room6/Detail_Glass DetailGlassController: ButtonBatsu Base -Leaf -Ripples",
		"Room8/Detail_MouseBox DetailMouseBoxController: ButtonBatsu CloseBase -OpenBase Book1 -Book2 -Shine Panel1 Panel2 Panel3 Panel4 ButtonOK",
		"Room8/Detail_Shouji DetailShoujiController: ButtonBatsu",
		"Room8/Detail_Tansu DetailTansuController: ButtonBatsu DrawerClose -DrawerOpen Bar",
	};

	/// <summary>
	/// Replaced and set as the console output on each Boot, so Count and the tests' log checks only
	/// see lines written since the last Boot.
	/// </summary>
	public static StringWriter Log;

	/// <summary>A fresh world, booted to the title screen in the culture's language.</summary>
	public static void Boot(string culture = "en-US", bool keepSaves = false)
	{
		// The engine is reset first so that no object from the previous test survives; the static
		// fields below outlive it and are reset by hand.
		Engine.Reset();
		if (!keepSaves) PlayerPrefs.DeleteAll();
		Initializer.isInitialized = false;
		// isInitialized is non-public, so it is reset through reflection; otherwise Sound would
		// keep its previous state and not read Sound_enable again after a reboot.
		typeof(Sound).GetField("isInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		UserData.selectedItem = 0;
		UserData.nowRoomNumber = 0;
		UserData.isDetail = UserData.isDetail2 = UserData.showPopup = UserData.isAnimation = false;
		GameManager.isPushReload = false;
		AdController.watchMovie = GameAdManager.watchVideo = BlackOutController.isBlackOuting = false;
		// The culture decides the game's language, as the synopsis test shows with ja-JP and
		// fr-FR.
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		Log = new StringWriter();
		Console.SetOut(Log);

		GameObject blackOut = Make("BlackOut", "", typeof(BlackOutController));
		// A fully transparent black sprite, so the black-out starts from clear.
		blackOut.AddComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
		Engine.SetPrefab("Prefabs/BlackOut", blackOut);
		// Example: "Popup/Popup_Continue ContinueController: Text=TextMeshProUGUI" gives head
		// ["Popup/Popup_Continue", "ContinueController"]. That makes an object named
		// Popup_Continue with a ContinueController and a Text child holding a TextMeshProUGUI,
		// registered as "Prefabs/Popup/Popup_Continue". The leading space after ':' is dropped by
		// Make's empty-entry split.
		foreach (string line in prefabs)
		{
			string[] head = line.Split(':')[0].Split(' ');
			GameObject go = Make(head[0].Split('/').Last(), line.Split(':')[1], Type(head[1]));
			Engine.SetPrefab("Prefabs/" + head[0], go);
		}
		// Child 1 is the inactive NoAd entry, Text being child 0, and it is assigned to the noad
		// field.
		ShowMovieController showMovie = ((GameObject)Resources.Load("Prefabs/Popup/Popup_ShowMovie")).GetComponent<ShowMovieController>();
		showMovie.noad = showMovie.transform.GetChild(1).gameObject;
		// Every scene load calls PutScene with the scene's name, so each scene gets its objects as
		// soon as it loads.
		SceneManager.sceneLoaded += scene => PutScene(scene.name);

		// These are made last so they start only after the prefabs and the scene hook exist; the
		// 0.1 s run lets them boot to the title.
		Make("Initializer", "", typeof(Initializer));
		Make("BootManager", "", typeof(BootManager));
		Engine.Run(0.1f);
	}

	/// <summary>Loads the scene, as the game would, and lets it start.</summary>
	public static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		// 0.2 s lets the new scene's objects run their start-up before the test goes on.
		Engine.Run(0.2f);
	}

	/// <summary>A new game on the play screen, the tutorial already closed.</summary>
	public static GameManager Play()
	{
		Boot();
		// Set before Load so the flag is already saved when GameScene starts.
		UserData.SetFlag("TutorialFinish");
		Load("GameScene");
		return GM;
	}

	public static string Scene { get { return SceneManager.GetActiveScene().name; } }
	public static GameManager GM { get { return GameObject.Find("GameManager").GetComponent<GameManager>(); } }

	/// <summary>The shown child of a container: a room, close-up or popup, or null.</summary>
	public static string Shown(GameObject container)
	{
		// The last child is taken as the shown one because newer children are added at the end; an
		// empty container gives null.
		return container.transform.childCount == 0 ? null : container.transform.GetChild(container.transform.childCount - 1).name;
	}

	/// <summary>The tap text on the screen, or null while the text area is hidden.</summary>
	public static string TapText
	{
		get
		{
			// TextArea starts inactive in GameScene's set-up, so Find returning null is the hidden
			// case.
			if (GameObject.Find("TextArea") == null) return null;
			return GameObject.Find("NText").GetComponent<TextMeshProUGUI>().text;
		}
	}

	public static int[] Bag
	{
		// Entry 0 is slot 1 and entry 5 is slot 6; Select turns an index back into a slot by
		// adding 1.
		get { return Enumerable.Range(1, 6).Select(i => UserData.GetItemNumber(i)).ToArray(); }
	}

	/// <summary>The newest active object of that name: popup first, then close-ups, room, the rest.</summary>
	public static GameObject Part(string name)
	{
		GameObject gameManager = GameObject.Find("GameManager");
		if (gameManager != null)
		{
			GameManager gm = gameManager.GetComponent<GameManager>();
			// Searched popup first, so a name present both in a popup and in the room resolves to
			// the popup; outside GameScene, or when no container holds the name, GameObject.Find
			// is used.
			foreach (GameObject container in new[] { gm.popup, gm.detail2, gm.detail, gm.room })
			{
				GameObject found = Search(container.transform, name);
				if (found != null) return found;
			}
		}
		return GameObject.Find(name);
	}

	/// <summary>Taps each object in turn, letting the given seconds pass after each tap.</summary>
	public static void Tap(float seconds, params string[] names)
	{
		foreach (string name in names)
		{
			// One frame lets the tap's handler run before the given seconds pass.
			Engine.Tap(Part(name));
			Engine.RunFrame();
			Engine.Run(seconds);
		}
	}

	public static void Tap(params string[] names)
	{
		// Taps without a given wait allow 0.5 s after each.
		Tap(0.5f, names);
	}

	/// <summary>Taps the bag slot that holds the item, which selects it.</summary>
	public static void Select(int item)
	{
		// The slot is the item's index in Bag plus 1. For example, Bag {4, 2, 0, 0, 0, 0} with
		// item 2 taps ItemButton_2.
		Tap(0f, "ItemButton_" + (Array.IndexOf(Bag, item) + 1));
	}

	/// <summary>Taps Panel1, Panel2 and on as many times as given, then OK.</summary>
	public static void Panels(params int[] taps)
	{
		// taps[0] is Panel1's count: Panels(2, 0, 1) taps Panel1 twice, skips Panel2, taps Panel3
		// once, then ButtonOK, with no wait between taps.
		for (int panel = 1; panel <= taps.Length; panel++)
		{
			for (int i = 0; i < taps[panel - 1]; i++) Tap(0f, "Panel" + panel);
		}
		Tap(0f, "ButtonOK");
	}

	/// <summary>Taps an item to pick it up and closes its popup.</summary>
	public static void Get(string name)
	{
		// The 0.5 s after the tap lets the item popup appear before Close looks it up.
		Tap(name);
		Close();
	}

	/// <summary>The tap text of that id in the game's language.</summary>
	public static string Text(string id)
	{
		// Works only in GameScene, since GM finds the GameManager by name.
		return GM.tapTextSetting.GetTapTextData(id).text;
	}

	/// <summary>Closes the item popup with its close button.</summary>
	public static void Close()
	{
		// Hide is called on the controller directly instead of tapping, then one frame lets the
		// popup close.
		Part("Popup_GetItem(Clone)").GetComponent<GetItemController>().Hide();
		Engine.RunFrame();
	}

	public static int Count(string logged)
	{
		// A substring match: "Analytics Clear" also counts any longer line that contains it.
		return Log.ToString().Split('\n').Count(line => line.Contains(logged));
	}

	static GameObject Search(Transform t, string name)
	{
		// An inactive object hides its whole subtree. Children are checked last to first so the
		// newest match wins, and a node matches by its own name only after its children.
		if (t.gameObject == null || !t.gameObject.activeSelf) return null;
		for (int i = t.childCount - 1; i >= 0; i--)
		{
			GameObject found = Search(t.GetChild(i), name);
			if (found != null) return found;
		}
		return t.name == name ? t.gameObject : null;
	}

	// The objects each scene holds, with the names and fields its manager looks up.
	static void PutScene(string scene)
	{
		// Scenes not listed here get no objects.
		switch (scene)
		{
			case "TitleScene":
				TitleManager title = Make("TitleManager", "", typeof(TitleManager)).GetComponent<TitleManager>();
				title.soundON = Make("SoundON", "");
				title.soundOFF = Make("SoundOFF", "");
				title.popup = Make("TitlePopup", "");
				Make("Logo", "", typeof(LogoAnimationController));
				break;
			case "MangaScene":
				// Only ButtonReturn starts inactive in the comic's canvas.
				Make("CanvasManga", "Opening Ending ButtonNext -ButtonReturn");
				Make("MangaSceneManager", "", typeof(MangaSceneManager)).GetComponent<MangaSceneManager>().popup = Make("MangaPopup", "");
				break;
			case "GameScene":
				// The ItemButton_i children must exist before the loop below, which looks each one
				// up by name.
				Make("CanvasUI", "NText=TextMeshProUGUI IText=TextMeshProUGUI RoomName=Image -TextArea NormalText IconText Icon=Image ArrowButton LeftButton RightButton DownButton "
					+ string.Join(" ", Enumerable.Range(1, 6).Select(i => "Item_" + i + "=Image ItemSelect_" + i + " ItemButton_" + i + "=Button")));
				GameManager gm = Make("GameManager", "", typeof(GameManager)).GetComponent<GameManager>();
				gm.room = Make("Room", "");
				gm.detail = Make("Detail", "");
				gm.detail2 = Make("Detail2", "");
				gm.popup = Make("Popup", "");
				// Seven entries so slots index 1 to 6 directly; entry 0 stays null.
				gm.itemButton = new Button[7];
				for (int i = 1; i <= 6; i++) gm.itemButton[i] = GameObject.Find("ItemButton_" + i).GetComponent<Button>();
				gm.itemSetting = Make("ItemSetting", "", typeof(ItemSetting)).GetComponent<ItemSetting>();
				gm.tapTextSetting = Make("TapTextSetting", "", typeof(TapTextSetting)).GetComponent<TapTextSetting>();
				break;
			case "HintScene":
				Make("Canvas", "HintMenu -HintFirst -HintSecond -Answer ButtonHintSecond=Image KeyHint=Image ButtonAnswer=Image KeyAnswer=Image "
					+ "TextFirst=TextMeshProUGUI TextSecond=TextMeshProUGUI TextAnswer=TextMeshProUGUI -Image");
				Make("HintSetting", "", typeof(HintSetting));
				Make("HintManager", "", typeof(HintManager)).GetComponent<HintManager>().popup = Make("HintPopup", "");
				break;
			case "MovieAdBeforeScene":
				Make("CanvasMovieAdBefore", "ButtonOk");
				Make("MovieAdBeforeManager", "", typeof(MovieAdBeforeManager)).GetComponent<MovieAdBeforeManager>().popup = Make("MoviePopup", "");
				break;
			case "GameOverScene":
				Make("CanvasClear", "ButtonContinue ButtonTwitter=ShareController");
				Make("GameOverManager", "", typeof(GameOverManager));
				break;
			case "ClearScene":
				Make("ClearManager", "", typeof(ClearManager));
				break;
		}
	}

	/// <summary>
	/// '-' is removed before splitting on '=', so "-BearAnimation=BearAnimationController" gives an
	/// inactive BearAnimation child with that controller. The root's components are added only
	/// after all children exist.
	/// </summary>
	static GameObject Make(string name, string children, params Type[] components)
	{
		GameObject root = new GameObject(name);
		foreach (string spec in children.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] parts = spec.TrimStart('-').Split('=');
			GameObject child = new GameObject(parts[0]);
			child.transform.SetParent(root.transform);
			child.SetActive(!spec.StartsWith("-"));
			child.AddComponent<BoxCollider>();
			child.AddComponent<SpriteRenderer>();
			child.AddComponent<Animator>();
			if (parts.Length > 1) child.AddComponent(Type(parts[1]));
		}
		foreach (Type type in components) root.AddComponent(type);
		return root;
	}

	static Type Type(string name)
	{
		// Matches by simple name in the game's assembly; First throws if no type has that name.
		return typeof(GameManager).Assembly.GetTypes().First(t => t.Name == name);
	}
}
