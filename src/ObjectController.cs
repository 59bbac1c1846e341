using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Looks up a layout's objects by name. Each GetAllGameObject call puts a new dictionary in
/// ObjectGO, so a layout that keeps the previous one keeps its entries.
/// </summary>
public class ObjectController
{
	public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

	// The root and every descendant, inactive ones too
	public static void GetAllGameObject(GameObject root)
	{
		ObjectGO = new Dictionary<string, GameObject>();
		AddGameObject(root.transform);
	}

	public static void HideDictionary()
	{
		ObjectGO = new Dictionary<string, GameObject>();
	}

	private static void AddGameObject(Transform target)
	{
		ObjectGO[target.name] = target.gameObject;
		for (int i = 0; i < target.childCount; i++)
		{
			AddGameObject(target.GetChild(i));
		}
	}
}
