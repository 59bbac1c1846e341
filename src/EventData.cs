/*
 * Plain holder for one event's data string, click-wait flag and item-get fields.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class EventData {
	public string data;
	public bool clickWaitFlag;
	public bool itemGet;
	public int getItemNumber;

	public EventData(){

	}
}
