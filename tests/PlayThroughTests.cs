/*
 * Plays a whole new game by following the hint sequence. Before each stage it checks that the hint
 * screen offers that step's first hint and that returning keeps the room. Wrapper methods for
 * tapping, getting, using and arrow moves record every room and close-up template shown. That set
 * is compared with all non-popup prefabs, so the walkthrough must visit each one. It ends by
 * opening the escape door and paging through the ending to the clear screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class PlayThroughTests
{
	/// <summary>
	/// Filled by Seen after each wrapped action and compared with the prefab list at 836.
	/// </summary>
	readonly HashSet<string> seen = new HashSet<string>();

	void Tap(params string[] names)
	{
		foreach (string name in names)
		{
			// Recording after each single tap catches close-ups that open and close within one
			// call.
			World.Tap(name);
			Seen();
		}
	}

	void Get(string name)
	{
		World.Get(name);
		Seen();
	}

	void Use(int item, string name)
	{
		World.Select(item);
		Tap(name);
	}

	void Seen()
	{
		seen.Add(World.Shown(World.GM.room));
		// Shown gives null when no close-up is open, so only real names enter the set.
		if (World.Shown(World.GM.detail) != null) seen.Add(World.Shown(World.GM.detail));
	}

	void Arrow(Func<GameManager, Action> arrow)
	{
		// Takes a selector instead of a handler so the handler is read from the current
		// GameManager, which changes after scene reloads.
		arrow(World.GM)();
		Engine.Run(0.8f);
		Seen();
	}

	void Batsu()
	{
		Tap("ButtonBatsu");
	}

	// The hint screen shows this step's first hint; back on the play screen the room is kept.
	static void Hint(int step)
	{
		// The 0.8 s wait lets a prior move's lockout pass. The saved room is compared after a 1 s
		// return.
		Engine.Run(0.8f);
		int room = UserData.nowRoomNumber;
		World.GM.OnClickHintButton();
		Engine.Run(0.2f);
		HintManager hints = GameObject.Find("HintManager").GetComponent<HintManager>();
		hints.ShowHintFirst();
		Assert.Equal(GameObject.Find("HintSetting").GetComponent<HintSetting>().GetHintData(step).hintFirst,
			GameObject.Find("TextFirst").GetComponent<TextMeshProUGUI>().text);
		hints.OnClickButtonBack();
		Engine.Run(1f);
		Assert.Equal(room, UserData.nowRoomNumber);
	}

	static void Combine(int item, int partner)
	{
		// The first select picks the item and the second opens its popup. Selecting the partner
		// and tapping Item then combines them, and the result popup is closed.
		World.Select(item);
		World.Select(item);
		World.Select(partner);
		World.Tap("Item");
		World.Close();
	}

	static void Animation(string name, params string[] events)
	{
		// One frame after all the events lets the end-of-animation handling run.
		foreach (string e in events) World.Part(name).SendMessage(e);
		Engine.RunFrame();
	}

	[Fact]
	public void FollowingTheHintAnswersFromANewGameOpensTheEscapeDoorAndReachesTheClearScreen()
	{
		World.Play();
		Seen();

		Hint(1);
		Get("Coat");
		Use(1, "Vase");
		World.Close();
		Tap("Shoes");
		Batsu();
		Arrow(gm => gm.OnClickDownButton);
		Tap("DoorRightCollider", "Fireplace");
		Get("Shine");
		Batsu();
		Combine(2, 3);
		Arrow(gm => gm.OnClickLeftButton);
		Tap("Shelf1Collider", "Button1");
		Use(4, "ButtonCollider");
		Batsu();

		Hint(2);
		Tap("Shelf1Collider", "Button1");
		// This is the sequence that clears the shelf puzzle. The 2.5 s wait lets the low shelf
		// open, as in PuzzleTests.
		World.Tap(0f, "Button1", "Button2", "Button2", "Button2", "Button1");
		Engine.Run(2.5f);
		Seen();
		World.Tap(1.5f, "Tyagama");
		World.Tap(2.5f, "Raccoon");
		Get("Rod");
		Tap("Shelf1Collider");
		Batsu();

		Hint(3);
		Tap("DoorLeftCollider", "WindowBottom", "Door");
		World.Panels(4, 3, 1, 2);
		Tap("ButtonOK");
		Get("Ramen");
		Tap("DishCollider");
		Batsu();

		Hint(4);
		Arrow(gm => gm.OnClickRightButton);
		Tap("DoorRightCollider");
		Arrow(gm => gm.OnClickRightButton);
		Use(6, "Saucepan1");
		Use(5, "Saucepan2");
		Engine.Run(1.5f);
		World.Tap(1.5f, "Saucepan4");

		Hint(5);
		Tap("Saucepan5");
		Batsu();
		Arrow(gm => gm.OnClickLeftButton);
		Tap("Door1");
		World.Panels(1, 2, 2, 1);
		Tap("ButtonOK", "Door2");

		Hint(6);
		Get("Sickle");
		World.Select(8);
		Tap("Grass1", "Grass2", "Grass3", "Grass4");
		Get("Sword");

		Hint(7);
		Arrow(gm => gm.OnClickDownButton);
		Tap("ArmorBody");
		Use(9, "SwordCover");
		Tap("Shine");
		Batsu();
		Tap("ShelfDoorLeft");
		World.Panels(4, 2, 5, 0);
		Tap("ButtonOK");
		Get("Fishbowl");

		Hint(8);
		Tap("Door2");
		Use(10, "Pond");
		Assert.Equal(new[] { "Show" }, World.Part("GoldfishAnimation").GetComponent<Animator>().triggers);
		Animation("GoldfishAnimation", "StartAnimation", "EndAnimation");
		Get("Goldfish1");
		Arrow(gm => gm.OnClickDownButton);
		Tap("Fireplace");
		Use(11, "Fireplace");
		Engine.Run(1f);
		Get("Fish2");
		Batsu();

		Hint(9);
		Tap("Door2", "Door");
		Get("Wood");
		World.Select(12);
		Tap("Bear1");
		World.Tap(1.1f, "ButtonFight");
		Animation("BearAnimation", "StartAnimation", "ChangeCommandText", "HideCommand", "EndAnimation");
		Get("Boss2");

		Hint(10);
		Arrow(gm => gm.OnClickDownButton);
		Arrow(gm => gm.OnClickDownButton);
		Arrow(gm => gm.OnClickRightButton);
		Get("Leaf1");
		Arrow(gm => gm.OnClickLeftButton);
		Tap("Door2", "GlassCollider");
		Use(15, "Base");
		Engine.Run(5f);
		Batsu();
		Arrow(gm => gm.OnClickDownButton);
		Tap("Box1");
		World.Tap(0f, "Button1", "Button3", "Button2", "Button4");
		Tap("ButtonOK", "ButtonOK");
		Get("Box2");

		Hint(11);
		Arrow(gm => gm.OnClickLeftButton);
		Tap("DoorLeftCollider", "DollCollider");
		Use(13, "Face1");
		Use(16, "Face2");
		World.Tap(0f, "Face2");
		Engine.Run(1f);
		// Exactly one item 17 must result from the face sequence.
		Assert.Equal(1, World.Bag.Count(item => item == 17));
		World.Close();
		Batsu();
		Combine(17, 14);
		Tap("BrushSet");
		Use(18, "Ink");
		World.Close();
		Batsu();

		Hint(12);
		Tap("HangingScrollCollider");
		Use(19, "HangingScroll1");
		Engine.Run(1f);
		Get("Ball");
		Batsu();
		Arrow(gm => gm.OnClickRightButton);
		Tap("DoorRightCollider", "Door2", "Temple", "DoorClose");
		Use(20, "Ball");
		Engine.Run(1.5f);
		Tap("Shine");

		Hint(13);
		Tap("God");
		// Four hides walk a three-part chain and close it, as in the propeller chain test, leaving
		// item 21 for 778.
		for (int i = 0; i < 4; i++) World.GM.HideTapText();
		Engine.RunFrame();
		Arrow(gm => gm.OnClickDownButton);
		Arrow(gm => gm.OnClickLeftButton);
		Tap("DoorLeftCollider");
		Use(21, "WhiteCat1");
		Engine.Run(7.5f);
		Seen();

		Hint(14);
		World.Tap(1.2f, "Shouji1");
		World.Tap(1.2f, "Still");
		Tap("Shouji2");
		Batsu();
		Tap("FloorHole");
		Arrow(gm => gm.OnClickRightButton);
		Tap("DoorRightCollider");
		Arrow(gm => gm.OnClickRightButton);
		Tap("ToolBox");
		// These are the same panels that clear the tool box test.
		World.Tap(0f, "Panel1", "Panel4", "Panel6", "Panel11", "Panel13", "Panel16", "ClearCollider");
		Get("Magnet");
		Batsu();

		Hint(15);
		Arrow(gm => gm.OnClickLeftButton);
		Arrow(gm => gm.OnClickLeftButton);
		Tap("Hole");
		Use(22, "Hole");
		Engine.Run(5f);
		Get("Key");
		Batsu();
		Tap("DoorLeftCollider", "WindowTopLeftCollider", "Tansu");
		Use(23, "DrawerClose");
		Get("Bar");
		Batsu();

		Hint(16);
		Tap("FloorHole", "HangingScrollCollider", "FloorDoor");
		Use(24, "Door");
		Get("GoldOther");
		Batsu();
		Tap("WindowTopLeftCollider");
		Use(25, "Mouse1");
		Engine.Run(3f);
		Get("Fukidashi2");

		Hint(17);
		Tap("FloorHole", "WindowBottom", "DishCollider");
		Use(26, "Dish1");
		Batsu();
		Tap("WindowTopLeftCollider", "WoodBox");
		World.Panels(6, 2, 3, 4);
		Tap("ButtonOK", "Book1");
		Get("Book2");
		Batsu();
		// With every chain flag set the step stays 17, so the same hint is shown again.
		Hint(17);

		// Only item 27 remains before the exit.
		Assert.Equal(new[] { 27, 0, 0, 0, 0, 0 }, World.Bag);
		Tap("FloorHole");
		Arrow(gm => gm.OnClickRightButton);
		Arrow(gm => gm.OnClickDownButton);
		// Each name is cut at the first space, then the part after the first '/' gets "(Clone)"
		// appended. For example, "Detail/Detail_Shoes x" gives "Detail_Shoes(Clone)". Entries
		// without '/' would make the index throw.
		string[] templates = World.prefabs.Where(p => !p.StartsWith("Popup/"))
			.Select(p => p.Split(' ')[0].Split('/')[1] + "(Clone)").ToArray();
		// Comparing as sorted sequences fails on any template never shown and on any extra name
		// recorded.
		Assert.Equal(templates.OrderBy(t => t), seen.OrderBy(t => t));

		// The escape door sets GameClear and opens the manga ending; two Next taps reach the clear
		// screen.
		World.Tap(1.2f, "DoorRight");
		Assert.True(UserData.GetFlag("GameClear"));
		Assert.Equal("MangaScene", World.Scene);
		Assert.NotNull(GameObject.Find("Ending"));
		World.Tap("ButtonNext");
		World.Tap("ButtonNext");
		Assert.Equal("ClearScene", World.Scene);
	}
}
