// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems) and for
// TextMeshPro's text (TMPro): the members the game's scripts call. Taps arrive through Engine.Tap.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	/// <summary>A UI graphic: Engine.Tap reaches objects that hold one.</summary>
	public class Graphic : MonoBehaviour
	{
	}

	public class Image : Graphic
	{
		public Sprite sprite;

		/// <summary>
		/// Does nothing in this stub; Unity's SetNativeSize resizes the image's RectTransform to
		/// the sprite's native pixel size.
		/// </summary>
		public void SetNativeSize()
		{
		}
	}

	public class Button : MonoBehaviour, EventSystems.IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public void OnPointerClick(EventSystems.PointerEventData eventData)
		{
			onClick.Invoke();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public enum EventTriggerType
	{
		PointerClick = 4
	}

	public class EventTrigger : MonoBehaviour, IPointerClickHandler
	{
		public class TriggerEvent : UnityEvent<BaseEventData>
		{
		}

		public class Entry
		{
			public EventTriggerType eventID;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> triggers = new List<Entry>();

		public void OnPointerClick(PointerEventData eventData)
		{
			foreach (Entry entry in triggers.ToArray())
			{
				if (entry.eventID == EventTriggerType.PointerClick) entry.callback.Invoke(eventData);
			}
		}
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.UI.Graphic
	{
		public string text;
	}
}
