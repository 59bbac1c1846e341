using System;
using UnityEngine;
using DG.Tweening;

namespace com.norriria.gameworks
{
	/// <summary>
	/// The black screen of the Prefabs/BlackOut prefab. ToBlack fades it in and then calls onBlack;
	/// FromBlack fades it out. isBlackOuting is set from ToBlack until FromBlack has finished.
	/// </summary>
	public class BlackOutController : MonoBehaviour
	{
		public static bool isBlackOuting = false;
		private static BlackOutController instance;
		private const float fadeTime = 0.2f;

		void Awake()
		{
			instance = this;
		}

		public static void ToBlack(Action onBlack)
		{
			isBlackOuting = true;
			instance.GetComponent<SpriteRenderer>().DOFade(1f, fadeTime).OnComplete(() => onBlack());
		}

		public static void FromBlack()
		{
			instance.GetComponent<SpriteRenderer>().DOFade(0f, fadeTime).OnComplete(() => isBlackOuting = false);
		}
	}
}
