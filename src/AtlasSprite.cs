using UnityEngine;

/// <summary>
/// The sprites of one atlas in Resources, by name. A name the atlas lacks gives null.
/// </summary>
public class AtlasSprite
{
	private Sprite[] sprites;

	public AtlasSprite(string path)
	{
		sprites = Resources.LoadAll<Sprite>(path);
	}

	public Sprite GetSprite(string name)
	{
		foreach (Sprite sprite in sprites)
		{
			if (sprite.name == name)
			{
				return sprite;
			}
		}
		return null;
	}
}
