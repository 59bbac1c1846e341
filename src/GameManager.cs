/*
 * Drives the main play screen: on activation it collects the UI objects under CanvasUI into GO,
 * loads the sprite atlases, wires the six item-bag buttons and builds the current room prefab
 * under room. Room and detail views are swapped inside BlackOutController.ToBlack callbacks, which
 * clear the target container, instantiate a prefab from Resources by room number and fade back in.
 * The item bag, selection, room number and several one-shot flags live in UserData, so every
 * method reads and writes that shared state. Tap texts chain through numbered continuation ids,
 * and navigation buttons share a debounce flag that Update clears after 0.7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using com.norriria.gameworks;
using UnityEngine.SceneManagement;

public class GameManager : LayoutController
{
	public GameObject room;
	public GameObject detail;
	public GameObject detail2;
	public GameObject popup;
	/// <summary>
	/// Name-to-object map filled from ObjectController in OnActiveLayout; every GO[...] lookup
	/// below assumes that key exists under CanvasUI.
	/// </summary>
	public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();
	public Button[] itemButton;
	public ItemSetting itemSetting;
	public ItemSettingBase itemData;
	public TapTextSetting tapTextSetting;
	public TapTextSettingBase tapTextData;
	TextMeshProUGUI normalTapTM;
	TextMeshProUGUI iconTapTM;
	Image roomNameIM;

	/// <summary>
	/// Static and reassigned on each activation; here atlasSprite0 supplies room-name sprites and
	/// iconAtlasSprite supplies item and tap-text icons.
	/// </summary>
	public static AtlasSprite atlasSprite0;
	public static AtlasSprite atlasSprite1;
	public static AtlasSprite atlasSprite2;
	public static AtlasSprite atlasSprite3;
	public static AtlasSprite atlasSprite4;
	public static AtlasSprite iconAtlasSprite;

	private int itemCount;
	/// <summary>
	/// Item number the item popup should describe; set by GetItem and by clicking an item that is
	/// already selected.
	/// </summary>
	public int popItemNumber;
	/// <summary>
	/// Suppresses OpenPopup for the next GetItem only, because GetItem resets it to false at the
	/// end of every call.
	/// </summary>
	public bool notShowPopup;
	private string baseId;
	private int tapTextCount;
	/// <summary>
	/// Bag slots are numbered 1 to maxItemCount, and an item number of 0 marks an empty slot.
	/// </summary>
	private int maxItemCount = 6;

	/// <summary>
	/// Shared debounce for the hint and arrow buttons: set on click, cleared by Update once
	/// pastTime runs out.
	/// </summary>
	public static bool isPushReload = false;
	private float pastTime = 0.7f;

	public override IEnumerator OnActiveLayout()
	{
		UserData.SetFlag("GameStart", true);

		Sound.StopAllSound();
		Sound.PlayBGM("game", 1.0f);

		ObjectController.GetAllGameObject(GameObject.Find("CanvasUI"));
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		atlasSprite0 = new AtlasSprite("Images/Common_Texture");
		atlasSprite1 = new AtlasSprite("Images/Room_Texture1");
		atlasSprite2 = new AtlasSprite("Images/Room_Texture2");
		atlasSprite3 = new AtlasSprite("Images/Room_Texture3");
		atlasSprite4 = new AtlasSprite("Images/Room_Texture4");
		iconAtlasSprite = new AtlasSprite("Images/Item_Texture");

		normalTapTM = GO["NText"].GetComponent<TextMeshProUGUI>();
		iconTapTM = GO["IText"].GetComponent<TextMeshProUGUI>();
		roomNameIM = GO["RoomName"].GetComponent<Image>();

		// Starts at index 1, so itemButton needs at least maxItemCount + 1 entries, and element 0
		// is never wired.
		for(int a = 1; a <= maxItemCount; a++)
        {
			AddButtonEvent(itemButton[a], a);
		}

		if(!UserData.GetFlag("TutorialFinish"))
        {
			OpenPopupTutorial();
        }

		// FirstRoom must run before SetRoom, because it decides whether nowRoomNumber is reset to
		// 1.
		FirstRoom();

		SetRoom();
		SetItemBagImage();

		// Shows an interstitial once showHintCount reaches GameAdManager.InstCounter, then
		// restarts that count at 0.
		if (UserData.GetInt("showHintCount") >= GameAdManager.InstCounter)
		{
			GameAdManager.Instance.ShowInterstitial();
			UserData.SetInt("showHintCount", 0);
		}

		GameAdManager.Instance.ShowBanner();

		yield return null;
	}

    private void Update()
    {
		if(isPushReload)
        {
			// With the 0.7 s window at 60 frames per second, about 42 frames pass before another
			// button press is accepted.
			pastTime -= Time.deltaTime;
			if(pastTime < 0f)
            {
				pastTime = 0.7f;
				isPushReload = false;
			}
        }

		// The pause flag is consumed once; PausedCount is checked against InstCounter the same way
		// showHintCount is in OnActiveLayout.
		if(UserData.GetFlag("pause"))
        {
			if (UserData.GetInt("PausedCount") >= GameAdManager.InstCounter)
			{
				GameAdManager.Instance.ShowInterstitial();
				UserData.SetInt("PausedCount", 0);
			}
			UserData.SetFlag("pause", false);
		}
    }

    private void FirstRoom()
	{
		// Returning from the hint scene or a game-over continue keeps the saved nowRoomNumber, and
		// each flag is cleared so it applies once; any other start begins in room 1.
		if (UserData.GetFlag("IsHint"))
		{
			UserData.SetFlag("IsHint", false);
		}
		else if (UserData.GetFlag("GameOverContinue"))
		{
			UserData.SetFlag("GameOverContinue", false);
		}
		else
		{
			UserData.nowRoomNumber = 1;
		}
	}

	private void SetRoom()
	{
		// For room 3 this loads Prefabs/Room3/Room3 and the sprite RoomName3. It only appends a
		// child, so callers clear room first.
		GameObject g = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Room" + UserData.nowRoomNumber)) as GameObject;
		g.transform.SetParent(room.transform, false);
		roomNameIM.sprite = atlasSprite0.GetSprite("RoomName" + UserData.nowRoomNumber);
		roomNameIM.SetNativeSize();
	}

	public void ChangeRoom(int _roomNumber)
	{
		// The swap happens inside the black-out callback, so the old room is removed while the
		// screen is covered.
		BlackOutController.ToBlack(() =>
		{
			// childCount is read once, and Destroy is deferred until the end of the frame, so
			// GetChild(j) still sees every child during the loop.
			for (int i = room.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = room.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			// isAnimation is reset so the new room starts without a leftover animation lock.
			UserData.nowRoomNumber = _roomNumber;
			UserData.isAnimation = false;
			SetRoom();
			BlackOutController.FromBlack();
		});
	}

	public void ShowDetail(string _detailName)
	{
		BlackOutController.ToBlack(() =>
		{
			for (int i = detail.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = detail.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			// Example: detail name Tansu in room 8 loads Prefabs/Room8/Detail_Tansu.
			GameObject g = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
			g.transform.SetParent(detail.transform, false);
			BlackOutController.FromBlack();
		});
	}

	public void ShowDetailPop(string _detailName)
    {
		BlackOutController.ToBlack(() =>
		{
			// Unlike ShowDetail, detail2 is not cleared first, so the new view is stacked over
			// anything detail2 already holds.
			GameObject g = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
			g.transform.SetParent(detail2.transform, false);
			BlackOutController.FromBlack();
		});
	}

	public void HideDetail()
	{
		BlackOutController.ToBlack(() =>
		{
			for (int i = detail.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = detail.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			// The room is destroyed and instantiated again from its prefab rather than kept under
			// the closed detail.
			for (int i = room.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = room.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			SetRoom();
			UserData.isDetail = false;
			// Also closes any open tap text; if that text has a continuation, the next part is
			// shown instead.
			HideTapText();
			BlackOutController.FromBlack();
		});

	}

	public void HideDetail2()
    {
		BlackOutController.ToBlack(() =>
		{
			for (int i = detail2.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = detail2.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			// Instantiated objects carry a (Clone) suffix, so Detail_Shouji(Clone) becomes
			// Detail_Shouji. The name must be read before the detail children are destroyed, and
			// detail must hold at least one child.
			string str = detail.transform.GetChild(0).name.Split('(')[0];
			for (int i = detail.transform.childCount, j = 0; j < i; j++)
			{
				Transform returnTransform = detail.transform.GetChild(j);
				Destroy(returnTransform.gameObject);
			}
			GameObject g = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/" + str)) as GameObject;
			g.transform.SetParent(detail.transform, false);
			UserData.isDetail2 = false;
			HideTapText();
			BlackOutController.FromBlack();
		});
	}

	/// <summary>
	/// In room view the codes L, R, LR, BL, BR, A, B and N choose which of Left, Right and Down are
	/// shown; an unknown code or the default empty string leaves them as they were.
	/// </summary>
	public void SetArrow(string _arrow = "")
	{
		if (!UserData.isDetail)
		{
			switch (_arrow)
			{
				case "L":
					GO["LeftButton"].SetActive(true);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(false);
					break;
				case "R":
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(true);
					GO["DownButton"].SetActive(false);
					break;
				case "LR":
					GO["LeftButton"].SetActive(true);
					GO["RightButton"].SetActive(true);
					GO["DownButton"].SetActive(false);
					break;
				case "BL":
					GO["LeftButton"].SetActive(true);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(true);
					break;
				case "BR":
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(true);
					GO["DownButton"].SetActive(true);
					break;
				case "A":
					GO["LeftButton"].SetActive(true);
					GO["RightButton"].SetActive(true);
					GO["DownButton"].SetActive(true);
					break;
				case "B":
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(true);
					break;
				case "N":
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(false);
					break;
			}
		}
		else if (UserData.isDetail)
		{
			// In detail view any code except N shows only the Down button, so detail prefabs may
			// pass any value or none.
			switch (_arrow)
			{
                case "N":
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(false);
					break;
				default:
					GO["LeftButton"].SetActive(false);
					GO["RightButton"].SetActive(false);
					GO["DownButton"].SetActive(true);
					break;
			}
		}
		else if (UserData.isDetail2)
		{
			GO["LeftButton"].SetActive(false);
			GO["RightButton"].SetActive(false);
			GO["DownButton"].SetActive(true);
		}

		// ArrowButton is shown in every case, including N.
		GO["ArrowButton"].SetActive(true);
	}

	// 最大6個のアイテムバックに引数のアイテムIDを格納します
	public void GetItem(int _itemNumber, bool _showPopup = true)
	{
		// Example: with slots 1 and 2 filled, item 26 goes into slot 3 and ItemCount rises to 3.
		// If all six slots are full, nothing is stored, but popItemNumber is still overwritten.
		popItemNumber = _itemNumber;
		for (int i = 1; i <= maxItemCount; i++)
		{
			if (UserData.GetItemNumber(i) == 0)
			{				
				UserData.SetItemNumber(i, _itemNumber);
				itemCount = UserData.GetInt("ItemCount");
				itemCount++;
				UserData.SetInt("ItemCount", itemCount);
				if (_showPopup)
				{
					OpenPopup();
				}
				SetItemBagImage();
				break;
			}
		}
		notShowPopup = false;

		// ItemMax is set only when the count equals maxItemCount exactly; LostItem clears it.
		if(UserData.GetInt("ItemCount") == maxItemCount)
        {
			UserData.SetFlag("ItemMax", true);
        }
	}


	// アイテムの保持数が上限値に達した時のポップアップを表示するメソッド
	public void IsItemMax()
    {
		// Only shows the notice; callers such as Room8Controller.GetItemDish must check ItemMax
		// and skip GetItem themselves.
		GameObject g = Instantiate(Resources.Load("Prefabs/Popup/Popup_ItemMax")) as GameObject;
		g.transform.SetParent(popup.transform, false);
	}


	// アイテムを使います 引数はアイテムを消すかどうかの真偽値のbool型
	// デフォルトは使用時に消えます
	public void UseItem(bool lostItem = false)
	{
		// Does nothing when no item is selected. With the default false, the selected item is
		// removed through LostItem; with true, it is only deselected and stays in the bag.
		if (UserData.selectedItem == 0)
		{
			return;
		}

		if (!lostItem)
		{
			LostItem(UserData.selectedItem);
		}
		else
		{
			UserData.selectedItem = 0;
			SetItemBagImage();
		}
	}


	// 削除をしたいアイテムの番号を引数から取得します
	// この時UserData.selectedItemを0にします
	public void LostItem(int itemNumber)
    {
        for (int i = 1; i <= maxItemCount; i++)
        {
			// Only the first slot holding this item number is cleared, so a duplicate in a later
			// slot stays.
			if(itemNumber == UserData.GetItemNumber(i))
            {
				UserData.SetItemNumber(i, 0);
				itemCount = UserData.GetInt("ItemCount");
				itemCount--;
				UserData.SetInt("ItemCount", itemCount);
				break;
			}
        }
		// Cleared unconditionally, even when no slot held itemNumber.
		UserData.SetFlag("ItemMax", false);
		UserData.selectedItem = 0;
        SetItemBagImage();
    }

	// アイテムバッグにイメージをセットします
	private void SetItemBagImage()
    {
		// Rebuilds all six slots from UserData on each call. The highlight compares item numbers,
		// not slots, so two slots holding the selected item are both highlighted.
		for (int i = 1; i <= maxItemCount; i++)
		{
			if (UserData.GetItemNumber(i) == 0)
			{
				GO["Item_" + i].SetActive(false);
				GO["ItemSelect_" + i].SetActive(false);
			}
			else
			{
				itemData = itemSetting.GetItemData(UserData.GetItemNumber(i));
				GO["Item_" + i].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(itemData.itemImage);
				GO["Item_" + i].GetComponent<Image>().SetNativeSize();
				GO["Item_" + i].SetActive(true);
				if (UserData.GetItemNumber(i) == UserData.selectedItem)
				{
					GO["ItemSelect_" + i].SetActive(true);
				}
				else
				{
					GO["ItemSelect_" + i].SetActive(false);
				}
			}
		}
	}

	// アイテムバッグのボタンにイベントを追加します
	private void AddButtonEvent(Button _button, int _buttonNumber)
	{
		// The slot number is captured in the closure, so each button always reports its own slot.
		_button.onClick.AddListener(() => OnClickItemBag(_buttonNumber));
	}

	
	// _buttonにアイテムが格納されていない場合、選択中のアイテムを0にします
	// _buttonにアイテム格納かつ、選択中の場合、アイテムの説明のPopupを開現します
	// _buttonにアイテム格納かつ、非選択中の場合、アイテムを選択状態にします
	private void OnClickItemBag(int _buttonNumber)
	{
		// Ignored while an animation runs, so the selection cannot change mid-sequence.
		if (UserData.isAnimation)
		{
			return;
		}

		if (UserData.GetItemNumber(_buttonNumber) == 0)
		{
			UserData.selectedItem = 0;
			SetItemBagImage();
			return;
		}

		if (UserData.GetItemNumber(_buttonNumber) == UserData.selectedItem)
		{
			popItemNumber = UserData.selectedItem;
			OpenPopup();
		}
		else
		{
			UserData.selectedItem = UserData.GetItemNumber(_buttonNumber);
		}
		SetItemBagImage();
	}


	// アイテム説明のポップアップを表示します
	public void OpenPopup()
	{
		// HidePopup runs first, so popup holds at most the newly created popup.
		if (notShowPopup)
		{
			return;
		}
		HidePopup();
		GameObject g = Instantiate(Resources.Load("Prefabs/Popup/Popup_GetItem")) as GameObject;
		g.transform.SetParent(popup.transform, false);
		UserData.showPopup = true;
	}

	public void OpenPopupTutorial()
    {
		GameObject g = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
		g.transform.SetParent(popup.transform, false);
		UserData.showPopup = true;
	}

	public void HidePopup()
	{
		for (int i = popup.transform.childCount, j = 0; j < i; j++)
		{
			Transform returnTransform = popup.transform.GetChild(j);
			Destroy(returnTransform.gameObject);
		}
		// While showPopup is true, the hint and arrow buttons ignore clicks.
		UserData.showPopup = false;
	}

	public void ShowTapText(string _textId)
	{
		tapTextData = tapTextSetting.GetTapTextData(_textId);
		// baseId is kept so HideTapText can build continuation ids from it.
		baseId = _textId;
		// An empty iconImage selects the plain text layout; otherwise the icon layout is used,
		// with its sprite taken from iconAtlasSprite.
		if (tapTextData.iconImage == string.Empty)
		{
			normalTapTM.text = tapTextData.text;
			GO["NormalText"].SetActive(true);
			GO["IconText"].SetActive(false);
			GO["TextArea"].SetActive(true);
		}
		else
		{
			iconTapTM.text = tapTextData.text;
			GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
			GO["Icon"].GetComponent<Image>().SetNativeSize();			
			GO["IconText"].SetActive(true);
			GO["NormalText"].SetActive(false);
			GO["TextArea"].SetActive(true);
		}
		if (tapTextData.se != string.Empty)
		{
			Sound.PlaySE(tapTextData.se, 1f);
		}
	}

	public void HideTapText()
	{
		// Returns early when no text is shown, which lets HideDetail call this unconditionally.
		if (!GO["TextArea"].activeSelf)
		{
			return;
		}
		HidePopup();
		// Each tap advances tapTextCount: for base id X, the first tap shows XContinuation1 and
		// the next XContinuation2, until an entry has continuation set to false.
		if (tapTextData.continuation)
		{
			tapTextCount++;
			ChangeTapText(baseId);
		}
		else
		{
			tapTextCount = 0;
			GO["TextArea"].SetActive(false);
		}
	}

	public void ChangeTapText(string _baseId)
	{
		// The id is the base id, then Continuation, then the counter. TextArea is not reactivated
		// here because ShowTapText already made it visible.
		string id = _baseId + "Continuation" + tapTextCount.ToString();
		tapTextData = tapTextSetting.GetTapTextData(id);

		if (tapTextData.iconImage == string.Empty)
		{
			normalTapTM.text = tapTextData.text;
			GO["NormalText"].SetActive(true);
			GO["IconText"].SetActive(false);
		}
		else
		{
			iconTapTM.text = tapTextData.text;
			GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
			GO["Icon"].GetComponent<Image>().SetNativeSize();
			GO["IconText"].SetActive(true);
			GO["NormalText"].SetActive(false);
		}
		if (tapTextData.se != string.Empty)
		{
			Sound.PlaySE(tapTextData.se, 1f);
		}

		// Reaching the third continuation of GetItemPropeller grants item 21, with its popup, and
		// sets the GetItemPropeller flag.
		if (tapTextData.id == "GetItemPropellerContinuation3")
        {
			GetItem(21);
			UserData.SetFlag("GetItemPropeller", true);
		}
	}

	public void SetGameOver()
	{
		ChangeScene("GameOverScene");
	}

	/// <summary>
	/// Ignored while a popup is open, during the debounce window, during an animation or while the
	/// screen is blacking out.
	/// </summary>
	public void OnClickHintButton()
	{
		// popup表示中、連打中はなにもしない
		if (UserData.showPopup)
		{
			return;
		}

		if (isPushReload)
        {
			return;
        }

		if (UserData.isAnimation)
        {
			return;
        }

		if (BlackOutController.isBlackOuting)
        {
			return;
        }

		isPushReload = true;

		Sound.PlaySE("pyoko", 1.0f);

		ChangeScene("HintScene");
	}

	public void OnClickLeftButton()
	{
		if (UserData.showPopup) { return; }
		if (isPushReload) { return; }
		if (UserData.isAnimation) { return; }
		if (BlackOutController.isBlackOuting) { return; }

		isPushReload = true;

		Sound.PlaySE("pyoko", 1.0f);

		// The room number changes before ChangeRoom is called, and ChangeRoom assigns the same
		// value again inside its callback.
		UserData.nowRoomNumber--;
		ChangeRoom(UserData.nowRoomNumber);
	}

	public void OnClickRightButton()
	{
		if (UserData.showPopup) { return; }
		if (isPushReload) { return; }
		if (UserData.isAnimation) { return; }
		if (BlackOutController.isBlackOuting) { return; }

		isPushReload = true;

		Sound.PlaySE("pyoko", 1.0f);

		UserData.nowRoomNumber++;
		ChangeRoom(UserData.nowRoomNumber);
	}

	public void OnClickDownButton()
	{
		if (UserData.showPopup) { return; }
		if (isPushReload) { return; }
		if (UserData.isAnimation) { return; }
		if (BlackOutController.isBlackOuting) { return; }

		// The debounce and click sound apply even in rooms without a down mapping, where nothing
		// else happens.
		isPushReload = true;

		Sound.PlaySE("pyoko", 1.0f);

		// 拡大,子部屋の時の戻る動作
		if(UserData.isDetail && !UserData.isDetail2)
        {
			// HidePopup runs at once, while the room rebuild waits for the black-out callback.
			HideDetail();
			HidePopup();
        }
		else if(UserData.isDetail2)
        {
			// This branch also covers isDetail2 with isDetail set, because the first branch
			// excludes isDetail2.
			HideDetail2();
        }

		// 部屋ごとの戻る動作
		// 1ならば3へ
		else if (UserData.nowRoomNumber == 1)
		{
			UserData.nowRoomNumber = 3;
			ChangeRoom(UserData.nowRoomNumber);
		}
		// 3ならば1へ
		else if (UserData.nowRoomNumber == 3)
		{
			UserData.nowRoomNumber = 1;
			ChangeRoom(UserData.nowRoomNumber);
		}
		// 6ならば4へ
		else if (UserData.nowRoomNumber == 6)
		{
			UserData.nowRoomNumber = 4;
			ChangeRoom(UserData.nowRoomNumber);
		}
		// 7ならば6へ
		else if (UserData.nowRoomNumber == 7)
		{
			UserData.nowRoomNumber = 6;
			ChangeRoom(UserData.nowRoomNumber);
		}
		// 8ならば2へ
		else if (UserData.nowRoomNumber == 8)
		{
			UserData.nowRoomNumber = 2;
			ChangeRoom(UserData.nowRoomNumber);
		}
	}
}
