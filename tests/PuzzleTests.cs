/*
 * Solves each room puzzle separately from a fresh game placed straight into that room. A wrong
 * entry first checks the failure text and, where kept, the stored answer. The right entry then
 * checks the clear flag, the shared clear text and the reward or opened way.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests
{
	static GameManager In(int room)
	{
		GameManager gm = World.Play();
		// ChangeRoom skips the arrows, and 0.5 s lets the room build.
		gm.ChangeRoom(room);
		Engine.Run(0.5f);
		return gm;
	}

	[Fact]
	public void TheShelfButtonsTakeLeftRightRightRightLeftAndOpenTheLowShelfDoor()
	{
		GameManager gm = In(3);
		// The buttons need item 4 used on them first. It is consumed, leaving the bag empty.
		gm.GetItem(4, false);
		World.Tap("Shelf1Collider");
		World.Tap("Button1");
		World.Tap(0f, "Button2", "Button2", "Button2", "Button2", "Button2");
		World.Select(4);
		World.Tap("ButtonCollider");
		Assert.True(UserData.GetFlag("UseItemButtonAsh"));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, World.Bag);

		// Five presses of Button1 do not clear; the sequence 1, 2, 2, 2, 1 does.
		World.Tap(0f, "Button1", "Button1", "Button1", "Button1", "Button1");
		Assert.False(UserData.GetFlag("ShelfButtonQuestClear"));
		World.Tap(0f, "Button1", "Button2", "Button2", "Button2", "Button1");
		Assert.True(UserData.GetFlag("ShelfButtonQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		// After 2.5 s the close-up switches to the low shelf and DoorLeft sits at x 275.
		Engine.Run(2.5f);
		Assert.Equal("Detail_LowShelf(Clone)", World.Shown(gm.detail));
		Assert.True(UserData.GetFlag("LowShelfDoorOpen"));
		Assert.Equal(275f, World.Part("DoorLeft").transform.localPosition.x);
	}

	[Fact]
	public void TheWindowBottomPanelsTakeBlueRedYellowGreenAndShowTheRamen()
	{
		GameManager gm = In(2);
		World.Tap("WindowBottom");
		World.Tap("Door");
		// A one-panel entry fails, and the first stored answer is 1.
		World.Panels(4);
		Assert.Equal(World.Text("QuestFailure"), World.TapText);
		Assert.Equal(1, UserData.GetWindowBottomQuestAnswer(1));

		World.Panels(4, 3, 1, 2);
		Assert.True(UserData.GetFlag("WindowBottomQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		// OK returns to the window close-up, where the ramen can be taken as item 5.
		World.Tap("ButtonOK");
		Assert.Equal("Detail_WindowBottom(Clone)", World.Shown(gm.detail));
		World.Get("Ramen");
		Assert.Equal(new[] { 5, 0, 0, 0, 0, 0 }, World.Bag);
	}

	[Fact]
	public void TheDoorPanelsTake2332AndOpenTheWayToTheGarden()
	{
		GameManager gm = In(4);
		World.Tap("Door1");
		// A one-panel entry fails, and the first stored answer is 1.
		World.Panels(2);
		Assert.Equal(World.Text("QuestFailure"), World.TapText);
		Assert.Equal(1, UserData.GetDoorQuestAnswer(1));

		World.Panels(1, 2, 2, 1);
		Assert.True(UserData.GetFlag("DoorQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		// OK removes Door1, and Door2 then leads to room 6.
		World.Tap("ButtonOK");
		Assert.Null(World.Part("Door1"));
		World.Tap("Door2");
		Assert.Equal("Room6(Clone)", World.Shown(gm.room));
	}

	[Fact]
	public void TheShelfDoorPanelsTake5361AndFreeTheFishbowl()
	{
		GameManager gm = In(4);
		World.Tap("ShelfDoorLeft");
		// A one-panel entry fails, and the first stored answer is 1.
		World.Panels(2);
		Assert.Equal(World.Text("QuestFailure"), World.TapText);
		Assert.Equal(1, UserData.GetShelfDoorQuestAnswer(1));

		World.Panels(4, 2, 5, 0);
		Assert.True(UserData.GetFlag("ShelfDoorQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		// OK slides the door to x 0.7. Tapping it again opens no close-up, which frees the
		// fishbowl.
		World.Tap("ButtonOK");
		Assert.Equal(0.7f, World.Part("ShelfDoorLeft").transform.localPosition.x);
		World.Tap("ShelfDoorLeft");
		Assert.Null(World.Shown(gm.detail));
		World.Get("Fishbowl");
		Assert.Equal(new[] { 10, 0, 0, 0, 0, 0 }, World.Bag);
	}

	[Fact]
	public void TheWoodBoxTakesUpDownRightLeftAndGivesTheScissors()
	{
		In(4);
		World.Tap("Box1");
		// Three presses then OK fail.
		World.Tap(0f, "Button1", "Button3", "Button2", "ButtonOK");
		Assert.Equal(World.Text("QuestFailure"), World.TapText);

		// The five-press entry clears. OK then removes Box1, and Box2 gives item 16.
		World.Tap(0f, "Button1", "Button3", "Button2", "Button4", "Button1", "ButtonOK");
		Assert.True(UserData.GetFlag("WoodBoxQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		World.Tap("ButtonOK");
		Assert.Null(World.Part("Box1"));
		World.Get("Box2");
		Assert.Equal(new[] { 16, 0, 0, 0, 0, 0 }, World.Bag);
	}

	[Fact]
	public void TheToolBoxOpensWhenItsPanelsMatchTheShoujiHolesAndGivesTheMagnet()
	{
		In(5);
		World.Tap("ToolBox");
		// The panels toggle. Tapping Panel2 first leaves it on with the other six, so the puzzle
		// is not cleared and ClearCollider does not exist yet.
		World.Tap(0f, "Panel2", "Panel1", "Panel4", "Panel6", "Panel11", "Panel13", "Panel16");
		Assert.False(UserData.GetFlag("ToolBoxQuestClear"));
		Assert.Null(World.Part("ClearCollider"));

		// Tapping Panel2 again turns it off and leaves 1, 4, 6, 11, 13 and 16, which clears the
		// puzzle.
		World.Tap(0f, "Panel2");
		Assert.True(UserData.GetFlag("ToolBoxQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);
		// ClearCollider opens the box, removing CloseBase and exposing the magnet as item 22.
		World.Tap(0f, "ClearCollider");
		Assert.Null(World.Part("CloseBase"));
		World.Get("Magnet");
		Assert.Equal(new[] { 22, 0, 0, 0, 0, 0 }, World.Bag);
	}

	[Fact]
	public void TheMouseBoxTakes6234AndHoldsTheBag()
	{
		In(8);
		World.Tap("WoodBox");
		// OK with no entry fails and leaves the box closed.
		World.Tap(0f, "CloseBase", "ButtonOK");
		Assert.Equal(World.Text("QuestFailure"), World.TapText);
		Assert.NotNull(World.Part("CloseBase"));

		World.Panels(6, 2, 3, 4);
		Assert.True(UserData.GetFlag("MouseBoxQuestClear"));
		Assert.Equal(World.Text("QuestClear"), World.TapText);

		// OK after the clear swaps CloseBase for OpenBase, and the books give item 27.
		World.Tap(0f, "ButtonOK");
		Assert.Null(World.Part("CloseBase"));
		Assert.NotNull(World.Part("OpenBase"));
		World.Tap("Book1");
		World.Get("Book2");
		Assert.Equal(new[] { 27, 0, 0, 0, 0, 0 }, World.Bag);
	}
}
