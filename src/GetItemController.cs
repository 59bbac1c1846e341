/*
 * Popup that shows the item just obtained. OnActiveLayout reads GameManager.popItemNumber, gets
 * that item's data from the ItemSetting object, and shows its icon and name. When the item can be
 * combined, tapping the icon with the partner item selected removes both, grants the result, and
 * redraws the popup for the new item.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// ここはポップアップの演出実装のみ

public class GetItemController : LayoutController {

	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;
	private Room1Controller roomController;
	private ItemSettingBase itemData;
	private ItemSetting itemSetting;

	private Image itemImage;
	private TextMeshProUGUI itemName;
	private TextMeshProUGUI itemText;
	private int count;

	#region ポップアップ特有処理
	public void View(int _itemNumber){

	}

	public void Hide () {
		gameManager.GO["TextArea"].SetActive(false);
		UserData.showPopup = false;
		Destroy (this.gameObject);
	}

	public override IEnumerator OnActiveLayout () {
		ObjectController.GetAllGameObject (this.gameObject);
		popupGO = ObjectController.ObjectGO;
		gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		itemSetting = GameObject.Find ("ItemSetting").GetComponent<ItemSetting> ();
		itemImage = popupGO ["Item"].GetComponent<Image> ();
		itemName = popupGO ["ItemName"].GetComponent<TextMeshProUGUI>();

		ChangeImage (gameManager.popItemNumber);

		yield return null;
	}

	private void ChangeImage(int _itemNumber){
		itemData = itemSetting.GetItemData (_itemNumber);
		// Sprite names are ItemGet_ plus the number, e.g. item 4 uses ItemGet_4.
		itemImage.sprite = GameManager.iconAtlasSprite.GetSprite ("ItemGet_"+_itemNumber);
		itemImage.SetNativeSize ();
		itemName.text = itemData.itemName;

		if (itemData.isSynthesis) {
			// Only combinable items get a tap handler; other items show the icon without reacting.
			AddClickEvent ();
		}
			
	}


	private void AddClickEvent(){
		var trigger = popupGO["Item"].AddComponent<EventTrigger>();
		trigger.triggers = new System.Collections.Generic.List<EventTrigger.Entry>();
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = EventTriggerType.PointerClick;
		entry.callback.AddListener((x) => {
			OnClickEvent();
		});
		trigger.triggers.Add(entry);
	}

	private void OnClickEvent(){
		ItemSynthesis ();
	}

	private void ItemSynthesis(){
		// The selected item must equal this item's synthesisNumber; otherwise the tap does
		// nothing.
		if (UserData.selectedItem != itemData.synthesisNumber) {
			return;
		}

		// Hide clears showPopup and hides TextArea. Destroy takes effect only at the end of the
		// frame, so the rest of this method still runs.
		Hide ();

		gameManager.LostItem (itemData.itemNumber);
		gameManager.LostItem (itemData.synthesisNumber);
		gameManager.GetItem (itemData.completionNumber, true);

		UserData.SetFlag ("ItemSynthesis"+itemData.completionNumber+"Get", true);

		gameManager.popItemNumber = itemData.completionNumber;

		// Completions 4 and 18 show their own tap text. Completion 18 also sets
		// SynthesisItemBrush; 18 is the item DetailBrushSetController expects to be selected.
		if (itemData.completionNumber == 4) {
			gameManager.ShowTapText ("SynthesisItemButton");
		} else if (itemData.completionNumber == 18) {
			UserData.SetFlag ("SynthesisItemBrush", true);
			gameManager.ShowTapText ("SynthesisItemBrush");
		}

		// itemData now holds the completed item's data, so the popup shows the result.
		ChangeImage (itemData.completionNumber);

	}

	#endregion

}
