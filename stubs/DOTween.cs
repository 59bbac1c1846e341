// Stand-in for the DOTween tweening library (DG.Tweening): tweens and sequences that run on the
// engine stand-in's frame clock, with the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease
	{
		Linear,
		InCubic,
		OutQuad
	}

	public enum LoopType
	{
		Restart
	}

	public enum RotateMode
	{
		Fast,
		LocalAxisAdd
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		internal static void Add(Tween t)
		{
			tweens.Add(t);
		}

		internal static void Remove(Tween t)
		{
			tweens.Remove(t);
		}

		// A tween plays from the frame after the one that made it.
		internal static void Step(float dt)
		{
			foreach (Tween t in tweens.Where(t => t.frame < Engine.frame).ToList())
			{
				t.Update(dt);
				if (t.killed) tweens.Remove(t);
			}
		}

		internal static void Clear()
		{
			tweens.Clear();
		}
	}

	public abstract class Tween
	{
		internal readonly int frame = Engine.frame;
		internal float delay, duration;
		internal int loops = 1;
		internal Ease ease = Ease.OutQuad;
		internal TweenCallback onStart, onComplete;
		internal bool paused, killed, started, completed;
		float position;
		int completedLoops;

		internal Tween()
		{
			DOTween.Add(this);
		}

		/// <summary>Takes the start values.</summary>
		internal abstract void Startup();
		internal abstract void Render(float time);
		internal abstract bool TargetDestroyed { get; }
		internal virtual void Rewind()
		{
		}

		internal void Update(float dt)
		{
			if (killed) return;
			// As DOTween's safe mode does, a tween whose target is gone is killed.
			if (TargetDestroyed)
			{
				killed = true;
				return;
			}
			if (paused) return;
			if (delay > 0)
			{
				delay -= dt;
				if (delay > 0) return;
				dt = -delay;
			}
			if (!started) Begin();
			position += dt;
			while (!killed)
			{
				float loopTime = position - completedLoops * duration;
				if (loopTime < duration)
				{
					Render(loopTime);
					return;
				}
				Render(duration);
				completedLoops++;
				if (loops != -1 && completedLoops >= loops)
				{
					killed = true;
					Complete();
					return;
				}
				Rewind();
			}
		}

		internal void Begin()
		{
			started = true;
			if (onStart != null) onStart();
			Startup();
		}

		internal void Complete()
		{
			completed = true;
			if (onComplete != null) onComplete();
		}

		/// <summary>
		/// The complete argument is ignored in this stub; DOTween's Kill(true) first completes the
		/// tween, running its OnComplete, before killing it.
		/// </summary>
		public void Kill(bool complete = false)
		{
			killed = true;
		}
	}

	public class Tweener : Tween
	{
		readonly Component target;
		readonly Func<Vector3> getter;
		readonly Action<Vector3> setter;
		readonly Vector3 to;
		readonly bool relative;
		Vector3 from, end;

		internal Tweener(Component target, Func<Vector3> getter, Action<Vector3> setter, Vector3 to, float duration, bool relative = false)
		{
			this.target = target;
			this.getter = getter;
			this.setter = setter;
			this.to = to;
			this.duration = duration;
			this.relative = relative;
		}

		internal override void Startup()
		{
			from = getter();
			end = relative ? from + to : to;
		}

		internal override void Render(float time)
		{
			float x = duration > 0 ? time / duration : 1f;
			float k = ease == Ease.Linear ? x : ease == Ease.InCubic ? x * x * x : x * (2f - x);
			setter(from + (end - from) * k);
		}

		internal override bool TargetDestroyed { get { return target == null; } }
	}

	public class Sequence : Tween
	{
		class Item
		{
			public float at;
			public Tween tween;
			public TweenCallback callback;
		}

		readonly List<Item> items = new List<Item>();
		float lastInsert;
		float rendered = -1f;

		/// <summary>Adds the tween at the end of the sequence, after its own delay.</summary>
		public Sequence Append(Tween t)
		{
			return Insert(duration, t);
		}

		/// <summary>Adds the tween at the start of the one added last, after its own delay.</summary>
		public Sequence Join(Tween t)
		{
			return Insert(lastInsert, t);
		}

		Sequence Insert(float atPosition, Tween t)
		{
			DOTween.Remove(t);
			lastInsert = atPosition + t.delay;
			t.delay = 0;
			items.Add(new Item { at = lastInsert, tween = t });
			duration = Math.Max(duration, lastInsert + t.duration);
			return this;
		}

		/// <summary>Calls back at an absolute time of the sequence.</summary>
		public Sequence InsertCallback(float atPosition, TweenCallback callback)
		{
			lastInsert = atPosition;
			items.Add(new Item { at = atPosition, callback = callback });
			duration = Math.Max(duration, atPosition);
			return this;
		}

		internal override void Startup()
		{
		}

		// Nested tweens take their start values when the sequence reaches them.
		internal override void Render(float time)
		{
			foreach (Item item in items)
			{
				if (item.callback != null)
				{
					if (item.at > rendered && item.at <= time) item.callback();
				}
				else if (time >= item.at)
				{
					if (!item.tween.started) item.tween.Begin();
					float local = Math.Min(time - item.at, item.tween.duration);
					item.tween.Render(local);
					if (local >= item.tween.duration && !item.tween.completed) item.tween.Complete();
				}
			}
			rendered = time;
		}

		// A restarted loop puts the nested tweens back to their start values.
		internal override void Rewind()
		{
			rendered = -1f;
			foreach (Item item in Enumerable.Reverse(items).Where(i => i.tween != null && i.tween.started))
			{
				item.tween.completed = false;
				item.tween.Render(0f);
			}
		}

		internal override bool TargetDestroyed { get { return items.Any(i => i.tween != null && i.tween.TargetDestroyed); } }
	}

	public static class TweenSettingsExtensions
	{
		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.delay = delay;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		/// <summary>-1 loops for ever.</summary>
		public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
		{
			t.loops = loops;
			return t;
		}

		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onStart = action;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static T Play<T>(this T t) where T : Tween
		{
			t.paused = false;
			return t;
		}

		public static T Pause<T>(this T t) where T : Tween
		{
			t.paused = true;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
		{
			return new Tweener(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);
		}

		public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
		{
			return new Tweener(t, () => t.localScale, v => t.localScale = v, endValue, duration);
		}

		public static Tweener DORotate(this Transform t, Vector3 endValue, float duration)
		{
			// This stub rotates the local Euler angles; DOTween's DORotate sets the world
			// rotation, which differs when a parent is rotated.
			return DOLocalRotate(t, endValue, duration);
		}

		public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			// With RotateMode.Fast this stub interpolates the Euler angles straight from start to
			// end, so 350 to 10 turns through 340 degrees; DOTween's Fast mode takes the shortest
			// way round.
			return new Tweener(t, () => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration, mode == RotateMode.LocalAxisAdd);
		}

		public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
		{
			return new Tweener(r, () => new Vector3(r.color.a, 0f, 0f), v => r.color = new Color(r.color.r, r.color.g, r.color.b, v.x), new Vector3(endValue, 0f, 0f), duration);
		}

		public static Tweener DOFade(this AudioSource a, float endValue, float duration)
		{
			return new Tweener(a, () => new Vector3(a.volume, 0f, 0f), v => a.volume = v.x, new Vector3(endValue, 0f, 0f), duration);
		}
	}
}

namespace DG.Tweening.Core.Enums
{
}
