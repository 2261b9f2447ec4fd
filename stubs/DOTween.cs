// Stand-in for DOTween (DG.Tweening): a small replacement whose tweens really move a transform's
// local position or scale over scaled time, stepped by the engine stand-in each frame. Eases are
// kept but every tween runs linearly.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { InSine, OutSine, OutQuad, InBack, OutBack, OutBounce }

	public class Tweener
	{
		internal Transform target;
		internal bool scale, started;
		internal Vector3 from, to;
		internal float duration, delay, elapsed, jump;
		internal int loops = 1;
		internal Ease ease;

		public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
		public Tweener SetLoops(int loops) { this.loops = loops; return this; }
		public Tweener SetDelay(float delay) { this.delay = delay; return this; }

		public Tweener ChangeEndValue(Vector3 newEndValue, float newDuration, bool snapStartValue)
		{
			to = newEndValue;
			duration = newDuration;
			if (snapStartValue) started = false;
			return this;
		}

		/// <summary>False once the tween is over or its target is gone.</summary>
		internal bool Step(float dt)
		{
			if (target == null) return false;
			if (delay > 0)
			{
				if ((delay -= dt) > 0) return true;
				dt = -delay;
			}
			if (!started)
			{
				from = scale ? target.localScale : target.localPosition;
				started = true;
			}
			elapsed += dt;
			float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
			Vector3 v = Vector3.Lerp(from, to, t);
			v.y += jump * 4 * t * (1 - t);
			if (scale) target.localScale = v; else target.localPosition = v;
			if (t < 1) return true;
			// -1 loops forever; each other loop starts again from the start value.
			if (--loops == 0) return false;
			elapsed = 0;
			return true;
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tweener> tweens = new List<Tweener>();

		public static bool IsTweening(object targetOrId) => tweens.Any(t => ReferenceEquals(t.target, targetOrId));
		public static int Kill(object targetOrId, bool complete = false) => tweens.RemoveAll(t => ReferenceEquals(t.target, targetOrId));

		public static int KillAll(bool complete = false)
		{
			int n = tweens.Count;
			tweens.Clear();
			return n;
		}

		internal static void Step(float dt)
		{
			foreach (Tweener t in tweens.ToList())
				if (!t.Step(dt)) tweens.Remove(t);
		}

		internal static Tweener Add(Tweener t)
		{
			tweens.Add(t);
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
			DOTween.Add(new Tweener { target = target, to = endValue, duration = duration });

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
			DOTween.Add(new Tweener { target = target, to = endValue, duration = duration, scale = true });

		public static Tweener DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
			DOTween.Add(new Tweener { target = target, to = endValue, duration = duration, jump = jumpPower });
	}
}
