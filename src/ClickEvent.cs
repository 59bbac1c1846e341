/*
 * Each setter finds or adds the object's single ClickEvent and stores the action in its slot,
 * replacing any earlier one; the pointer handlers then run that slot's action when the event
 * system reports the event.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Calls the action set for a click, press or release of its object. The trailing arguments of
/// the setters change nothing.
/// </summary>
public class ClickEvent : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
	private Action onClick;
	private Action onPress;
	private Action onRelease;

	public static void SetOnClickEvent(GameObject target, Action action, bool option = false, int number = 0)
	{
		GetClickEvent(target).onClick = action;
	}

	public static void SetOnPressEvent(GameObject target, Action action, bool option = false, int number = 0)
	{
		GetClickEvent(target).onPress = action;
	}

	public static void SetOnReleaseEvent(GameObject target, Action action, bool option = false, int number = 0)
	{
		GetClickEvent(target).onRelease = action;
	}

	/// <summary>
	/// Reusing an existing component keeps one ClickEvent per object, so a later setter overwrites
	/// the action rather than adding a second listener.
	/// </summary>
	private static ClickEvent GetClickEvent(GameObject target)
	{
		ClickEvent clickEvent = target.GetComponent<ClickEvent>();
		if (clickEvent == null)
		{
			clickEvent = target.AddComponent<ClickEvent>();
		}
		return clickEvent;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// An unset action, or a null one, is skipped.
		if (onClick != null) onClick();
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (onPress != null) onPress();
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		if (onRelease != null) onRelease();
	}
}
