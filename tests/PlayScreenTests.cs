/*
 * Exercises the play screen: the first-entry tutorial, arrow moves between rooms, close-ups in
 * both detail layers, picking up, selecting, using and combining items, tap text chains and
 * language-specific data tables. Helpers call a handler, run the clock long enough for the move to
 * finish, then read UserData and the shown room or popup. Bag contents are six slot ids, with 0
 * marking an empty slot.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class PlayScreenTests
{
	static string Arrows()
	{
		// Encodes the visible arrow buttons as letters in fixed order L, R, D. For example, a room
		// showing left and right gives "LR".
		return (GameObject.Find("LeftButton") != null ? "L" : "") + (GameObject.Find("RightButton") != null ? "R" : "")
			+ (GameObject.Find("DownButton") != null ? "D" : "");
	}

	static void Press(System.Action arrow, int room)
	{
		arrow();
		// The 0.8 s wait exceeds the 0.7 s lockout named by the test at 355, so the next press is
		// counted. The check covers both the stored room number and the room object shown.
		Engine.Run(0.8f);
		Assert.Equal(room, UserData.nowRoomNumber);
		Assert.Equal("Room" + room + "(Clone)", World.Shown(World.GM.room));
	}

	[Fact]
	public void AFirstEntryShowsTheTutorialThatTwoTapsFlipAndClose()
	{
		World.Boot();
		// Loading GameScene straight after boot is a first entry, so the tutorial popup appears.
		World.Load("GameScene");
		GameManager gm = World.GM;
		Assert.Equal("Popup_Tutorial1(Clone)", World.Shown(gm.popup));
		// The room still changes while the tutorial popup is up.
		gm.OnClickDownButton();
		Engine.Run(0.8f);
		Assert.Equal(1, UserData.nowRoomNumber);

		Tutorial1Controller tutorial = World.Part("Popup_Tutorial1(Clone)").GetComponent<Tutorial1Controller>();
		// TutorialFinish is set only by the second click, which also closes the popup.
		tutorial.OnClickTutorial();
		Assert.Null(World.Part("Tutorial1"));
		Assert.NotNull(World.Part("Tutorial2"));
		Assert.False(UserData.GetFlag("TutorialFinish"));
		tutorial.OnClickTutorial();
		Engine.RunFrame();
		Assert.Null(World.Shown(gm.popup));
		Assert.True(UserData.GetFlag("TutorialFinish"));
		Assert.False(UserData.showPopup);
	}

	[Fact]
	public void TheRoomIsKeptAfterTheHintScreenAndIsRoom1Otherwise()
	{
		// Down from room 1 leads to room 3.
		Press(World.Play().OnClickDownButton, 3);
		World.GM.OnClickHintButton();
		Engine.Run(0.2f);
		Assert.Equal("HintScene", World.Scene);
		GameObject.Find("HintManager").GetComponent<HintManager>().OnClickButtonBack();
		Engine.Run(0.3f);
		Assert.Equal("Room3(Clone)", World.Shown(World.GM.room));

		// Entering through the title's Continue resets the room to 1 instead of keeping room 3.
		World.Load("TitleScene");
		GameObject.Find("TitleManager").GetComponent<TitleManager>().OnClickContinue();
		Engine.Run(0.3f);
		Assert.Equal("Room1(Clone)", World.Shown(World.GM.room));
	}

	[Fact]
	public void EachRoomSetsItsArrowsAndACloseUpShowsOnlyDown()
	{
		GameManager gm = World.Play();
		// Index 0 is unused so the room number can index the array directly. Room 8 shows no
		// arrows.
		string[] arrows = { null, "D", "R", "D", "LR", "L", "D", "D", "" };
		for (int room = 1; room <= 8; room++)
		{
			gm.ChangeRoom(room);
			Engine.Run(0.5f);
			Assert.Equal(arrows[room], Arrows());
		}
		// A close-up in room 8 shows only Down.
		World.Tap("Tansu");
		Assert.Equal("D", Arrows());
	}

	[Fact]
	public void TheArrowsMoveBetweenRoomsAndASecondPressWithin07SecondsIsIgnored()
	{
		GameManager gm = World.Play();
		// This first Down moves 1 to 3. Only 0.5 s then passes, so the Down inside Press is
		// ignored and the room stays 3.
		gm.OnClickDownButton();
		Engine.Run(0.5f);
		Press(gm.OnClickDownButton, 3);
		Press(gm.OnClickDownButton, 1);
		Press(gm.OnClickDownButton, 3);
		Press(gm.OnClickRightButton, 4);
		Press(gm.OnClickRightButton, 5);
		Press(gm.OnClickLeftButton, 4);
		// Room 4 has no Down arrow, and calling the handler leaves the room at 4.
		Press(gm.OnClickDownButton, 4);
		// Each pair is a starting room and the room Down leads to. Room 8 shows no arrows, yet its
		// handler still moves to 2.
		int[][] down = { new[] { 6, 4 }, new[] { 7, 6 }, new[] { 8, 2 } };
		foreach (int[] pair in down)
		{
			gm.ChangeRoom(pair[0]);
			Engine.Run(0.5f);
			Press(gm.OnClickDownButton, pair[1]);
		}
	}

	[Fact]
	public void ACloseUpOpensUnderDetailAndDownClosesItToTheRebuiltRoom()
	{
		GameManager gm = World.Play();
		Engine.Tap(World.Part("Shoes"));
		gm.OnClickDownButton();
		Engine.Run(0.5f);
		Assert.Equal("Detail_Shoes(Clone)", World.Shown(gm.detail));
		Assert.True(UserData.isDetail);

		// Unity's == reports a destroyed object as null. Keeping the old room lets 392 show that
		// closing the close-up destroys and rebuilds the room rather than showing it again.
		GameObject room = World.Part("Room1(Clone)");
		gm.OnClickDownButton();
		Engine.Run(0.8f);
		Assert.Null(World.Shown(gm.detail));
		Assert.False(UserData.isDetail);
		Assert.True(room == null);
		Assert.Equal("Room1(Clone)", World.Shown(gm.room));

		World.Tap("Shoes");
		// The second layer is opened by hand with isDetail2 set. Down then closes only that layer,
		// leaving the first close-up as the one child of detail.
		gm.ShowDetailPop("Shoes");
		UserData.isDetail2 = true;
		Engine.Run(0.5f);
		Assert.Equal("Detail_Shoes(Clone)", World.Shown(gm.detail2));
		gm.OnClickDownButton();
		Engine.Run(0.8f);
		Assert.Null(World.Shown(gm.detail2));
		Assert.Equal(1, gm.detail.transform.childCount);
		Assert.Equal("Detail_Shoes(Clone)", World.Shown(gm.detail));
	}

	[Fact]
	public void TheCoatGivesTheHandkerchiefOnce()
	{
		GameManager gm = World.Play();
		// The first tap puts item 1 into slot 1 and opens a popup named from itemSetting. A second
		// tap gives nothing and opens no popup.
		World.Tap("Coat");
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0 }, World.Bag);
		Assert.NotNull(GameObject.Find("Item_1"));
		Assert.Equal("Popup_GetItem(Clone)", World.Shown(gm.popup));
		Assert.Equal(gm.itemSetting.GetItemData(1).itemName, World.Part("ItemName").GetComponent<TextMeshProUGUI>().text);

		World.Close();
		World.Tap("Coat");
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0 }, World.Bag);
		Assert.Null(World.Shown(gm.popup));
	}

	[Fact]
	public void ABagSlotSelectsItsItemAndASecondTapShowsIt()
	{
		GameManager gm = World.Play();
		World.Tap("Coat");
		World.Close();

		// A first tap on a slot selects it. Tapping it again while selected opens the item popup,
		// and tapping empty slot 2 clears the selection to 0.
		World.Tap(0f, "ItemButton_1");
		Assert.Equal(1, UserData.selectedItem);
		Assert.NotNull(GameObject.Find("ItemSelect_1"));
		Assert.Null(World.Shown(gm.popup));
		World.Tap(0f, "ItemButton_1");
		Assert.Equal("Popup_GetItem(Clone)", World.Shown(gm.popup));

		World.Tap(0f, "ItemButton_2");
		Assert.Equal(0, UserData.selectedItem);
		Assert.Null(GameObject.Find("ItemSelect_1"));
	}

	[Fact]
	public void TheVaseWetsTheSelectedHandkerchief()
	{
		GameManager gm = World.Play();
		string before = gm.tapTextSetting.tapTextSetting_Overseas["UseItemHandkerchiefBefore"].text;
		// Both with no handkerchief and with one held but not selected, the vase shows the same
		// text and the bag is unchanged.
		World.Tap("Vase");
		Assert.Equal(before, World.TapText);
		World.Tap("Coat");
		World.Close();
		World.Tap("Vase");
		Assert.Equal(before, World.TapText);
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0 }, World.Bag);

		// With item 1 selected, the vase turns it into item 2 in the same slot.
		World.Select(1);
		World.Tap("Vase");
		Assert.Equal(new[] { 2, 0, 0, 0, 0, 0 }, World.Bag);
		Assert.Equal(gm.itemSetting.GetItemData(2).itemName, World.Part("ItemName").GetComponent<TextMeshProUGUI>().text);
		Assert.True(UserData.GetFlag("UseItemHandkerchief"));
	}

	[Fact]
	public void AFullBagShowsTheNoticeAndKeepsTheCoatsItem()
	{
		GameManager gm = World.Play();
		// Five items leave one slot free, so ItemMax is off; the sixth sets it.
		for (int item = 5; item <= 9; item++) gm.GetItem(item, false);
		Assert.False(UserData.GetFlag("ItemMax"));
		gm.GetItem(10, false);
		Assert.True(UserData.GetFlag("ItemMax"));

		// With a full bag the coat shows the ItemMax popup, keeps its item and sets no pickup
		// flag.
		World.Tap("Coat");
		Assert.Equal("Popup_ItemMax(Clone)", World.Shown(gm.popup));
		Assert.Equal(new[] { 5, 6, 7, 8, 9, 10 }, World.Bag);
		Assert.False(UserData.GetFlag("GetItemHandkerchief"));
	}

	[Fact]
	public void CombiningInThePopupNeedsThePartnerSelected()
	{
		GameManager gm = World.Play();
		gm.GetItem(2, false);
		gm.GetItem(3, false);
		gm.GetItem(5, false);
		// Two selects of item 2 open its popup, and item 5 becomes the partner. Items 2 and 5 do
		// not combine, so nothing changes.
		World.Select(2);
		World.Select(2);
		World.Select(5);
		World.Tap("Item");
		Assert.Equal(new[] { 2, 3, 5, 0, 0, 0 }, World.Bag);

		// With 3 as the partner, slot 1 becomes item 4 and slot 2 empties to 0. Item 5 stays in
		// slot 3, so slots are not compacted.
		World.Select(3);
		World.Tap("Item");
		Assert.Equal(new[] { 4, 0, 5, 0, 0, 0 }, World.Bag);
		Assert.True(UserData.GetFlag("ItemSynthesis4Get"));
		Assert.Equal(gm.tapTextSetting.tapTextSetting_Overseas["SynthesisItemButton"].text, World.TapText);
		Assert.Equal(gm.itemSetting.GetItemData(4).itemName, World.Part("ItemName").GetComponent<TextMeshProUGUI>().text);
	}

	[Fact]
	public void TheTapTextChainEndsWithThePropeller()
	{
		GameManager gm = World.Play();
		Dictionary<string, TapTextSettingBase> texts = gm.tapTextSetting.tapTextSetting_Overseas;
		// Hiding when nothing is shown leaves no text.
		gm.HideTapText();
		Assert.Null(World.TapText);

		gm.ShowTapText("GetItemPropeller");
		Assert.Equal(texts["GetItemPropeller"].text, World.TapText);
		// Each hide advances one continuation, from 1 to 3.
		for (int i = 1; i <= 3; i++)
		{
			gm.HideTapText();
			Assert.Equal(texts["GetItemPropellerContinuation" + i].text, World.TapText);
		}
		// By the third continuation, item 21 is in the bag and its flag is set.
		Assert.Equal(new[] { 21, 0, 0, 0, 0, 0 }, World.Bag);
		Assert.True(UserData.GetFlag("GetItemPropeller"));

		// The fourth hide closes the chain without opening a popup.
		gm.HideTapText();
		Engine.RunFrame();
		Assert.Null(World.TapText);
		Assert.Null(World.Shown(gm.popup));
	}

	[Fact]
	public void OverseasTextsKeepTheImagesAndSoundsAndAnUnknownIdThrows()
	{
		// The zh-CN locale maps to the language name Chinese.
		World.Boot("zh-CN");
		Assert.Equal("Chinese", Initializer.language);
		ItemSetting items = new GameObject("Items").AddComponent<ItemSetting>();
		TapTextSetting texts = new GameObject("Texts").AddComponent<TapTextSetting>();
		HintSetting hints = new GameObject("Hints").AddComponent<HintSetting>();

		// The name comes from the overseas table, while the image is shared with the base table.
		ItemSettingBase item = items.GetItemData(2);
		Assert.Equal(items.itemSetting_Overseas[2].itemName, item.itemName);
		Assert.NotEqual(items.itemSetting[2].itemName, item.itemName);
		Assert.Equal(items.itemSetting[2].itemImage, item.itemImage);
		// The text comes from the overseas table, while the sound is shared with the base table.
		TapTextSettingBase text = texts.GetTapTextData("QuestClear");
		Assert.Equal(texts.tapTextSetting_Overseas["QuestClear"].text, text.text);
		Assert.Equal(texts.tapTextSetting["QuestClear"].se, text.se);
		Assert.StartsWith("从客厅", hints.GetHintData(1).hintFirst);
		// Ids past the tables throw: item 28, hint step 18 and an unknown text key.
		Assert.Throws<KeyNotFoundException>(() => items.GetItemData(28));
		Assert.Throws<KeyNotFoundException>(() => texts.GetTapTextData("NoSuchText"));
		Assert.Throws<KeyNotFoundException>(() => hints.GetHintData(18));

		// After a ja-JP boot, a new ItemSetting gives the base-table name. The hints component
		// made under Chinese is expected to give different text now, so its lookup follows the
		// language at call time.
		World.Boot("ja-JP");
		Assert.Equal(items.itemSetting[2].itemName, new GameObject("Items").AddComponent<ItemSetting>().GetItemData(2).itemName);
		Assert.StartsWith("客厅の", hints.GetHintData(1).hintFirst);
	}
}
