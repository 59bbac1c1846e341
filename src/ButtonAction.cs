/*
 * Gives a sprite button press feedback when the object wakes: type 0 plays a sound and shrinks the
 * object while it is held, and types 1 to 3 swap its sprite to a "Push" atlas frame and back.
 * Handlers are registered only in Awake, so the public fields must be set before then.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ButtonAction : MonoBehaviour {
	public int actionType;
	public float scale;
	public string buttonName;
	public int buttonNumber;

	/// <summary>
	/// Any other actionType registers no handlers.
	/// </summary>
	void Awake(){
		if(actionType == 0){
			ActionType();
		}else if(actionType == 1){
			ActionType1();
		}else if(actionType == 2){
			ActionType2(buttonNumber);
		}else if(actionType == 3){
			ActionType3();
		}
	}

	void ActionType(){
		// For example, scale 100 presses down to 90 and releases back to 100, each over 0.2 s.
		var _smallScale = scale - 10;
		ClickEvent.SetOnPressEvent(gameObject, () => {
			Sound.PlaySE("pyoko");
			gameObject.transform.DOScale(new Vector3(_smallScale,_smallScale,1f),0.2f);
		}, false, 0);

		ClickEvent.SetOnReleaseEvent(gameObject, () => {
			gameObject.transform.DOScale(new Vector3(scale,scale,1f),0.2f);
		}, false, 0);
	}

	void ActionType1(){
		actionType = 1;
		ClickEvent.SetOnPressEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailShelfButtonQuest_ButtonPush");
		}, true, 0);

		ClickEvent.SetOnReleaseEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailShelfButtonQuest_Button");
		}, true, 0);
	}

	/// <summary>
	/// The number is captured when Awake runs, so with 3 the frames are
	/// DetailWoodBoxQuest_Button3Push and DetailWoodBoxQuest_Button3.
	/// </summary>
	void ActionType2(int _buttonNumber){
		actionType = 2;
		ClickEvent.SetOnPressEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailWoodBoxQuest_Button" + _buttonNumber + "Push");
		}, true, 0);

		ClickEvent.SetOnReleaseEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailWoodBoxQuest_Button" + _buttonNumber);
		}, true, 0);
	}

	void ActionType3(){
		actionType = 3;
		// buttonName is read through the field each time the event fires, so later changes to it
		// take effect.
		ClickEvent.SetOnPressEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite(buttonName + "Push");
		}, true, 0);

		ClickEvent.SetOnReleaseEvent(gameObject, () => {
			gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite(buttonName);
		}, true, 0);
	}
}
