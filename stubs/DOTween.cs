// Stand-in for DOTween (DG.Tweening), with its 2D Toolkit and DOTween Pro parts: not DOTween's
// code. Tweens move their value over the duration on the engine's frames, end exactly on the
// target, then call OnComplete; a tween whose target was destroyed stops.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { OutQuad, Linear }
	public enum RotateMode { Fast }
	public delegate void TweenCallback();

	public class Tweener
	{
		internal UnityEngine.Object target;
		internal float duration, elapsed;
		internal Ease ease = Ease.OutQuad;
		internal Action<float> apply;
		internal TweenCallback onComplete;
		internal bool done;

		public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
		public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

		/// <summary>Advances by dt; true once finished or stopped.</summary>
		internal bool Step(float dt)
		{
			if (!target) return done = true;
			elapsed += dt;
			float k = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
			apply(ease == Ease.Linear ? k : k * (2 - k));
			if (k < 1) return false;
			done = true;
			onComplete?.Invoke();
			return true;
		}
	}

	/// <summary>The persistent object whose Update plays every tween.</summary>
	class TweenRunner : MonoBehaviour
	{
		static TweenRunner runner;
		readonly List<Tweener> tweens = new List<Tweener>();

		internal static Tweener Play(UnityEngine.Object target, float duration, Action<float> apply)
		{
			if (!runner)
			{
				var g = new GameObject("[DOTween]");
				DontDestroyOnLoad(g);
				runner = g.AddComponent<TweenRunner>();
			}
			var t = new Tweener { target = target, duration = duration, apply = apply };
			runner.tweens.Add(t);
			return t;
		}

		void Update()
		{
			foreach (var t in tweens.ToArray()) if (t.Step(Time.deltaTime)) tweens.Remove(t);
		}
	}

	public static class ShortcutExtensions
	{
		internal static float Between(float from, float to, float k) => (1 - k) * from + k * to;

		public static Tweener DOMoveX(this Transform t, float to, float duration, bool snapping = false)
		{
			float from = t.position.x;
			return TweenRunner.Play(t, duration, k => t.position = new Vector3(Between(from, to, k), t.position.y, t.position.z));
		}

		public static Tweener DOMoveY(this Transform t, float to, float duration, bool snapping = false)
		{
			float from = t.position.y;
			return TweenRunner.Play(t, duration, k => t.position = new Vector3(t.position.x, Between(from, to, k), t.position.z));
		}

		/// <summary>Turns about z by the shortest way to the target angle.</summary>
		public static Tweener DORotate(this Transform t, Vector3 to, float duration, RotateMode mode = RotateMode.Fast)
		{
			float from = t.eulerAngles.z, turn = ((to.z - from) % 360 + 540) % 360 - 180;
			return TweenRunner.Play(t, duration, k => t.eulerAngles = new Vector3(0, 0, k < 1 ? from + turn * k : to.z));
		}

		public static Tweener DOColor(this tk2dSprite s, Color to, float duration)
		{
			var from = s.color;
			return TweenRunner.Play(s, duration, k => s.color = k < 1 ? Color.Lerp(from, to, k) : to);
		}
	}

	/// <summary>An animation set up on an object: DOPlay moves it to endValueV3 over duration.</summary>
	public class DOTweenAnimation : MonoBehaviour
	{
		public Vector3 endValueV3;
		public float duration = 1;
		Tweener playing;

		public void DOPlay()
		{
			if (playing != null && !playing.done) return;
			var from = transform.position;
			playing = TweenRunner.Play(transform, duration, k => transform.position = new Vector3(ShortcutExtensions.Between(from.x, endValueV3.x, k),
				ShortcutExtensions.Between(from.y, endValueV3.y, k), ShortcutExtensions.Between(from.z, endValueV3.z, k)));
		}
	}
}
