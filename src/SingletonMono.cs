using UnityEngine;

namespace com.norriria.gameworks
{
	/// <summary>
	/// The one T, made on first use on a GameObject of its own that survives scene loads.
	/// </summary>
	public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject go = new GameObject(typeof(T).Name);
					instance = go.AddComponent<T>();
					DontDestroyOnLoad(go);
				}
				return instance;
			}
		}
	}
}
