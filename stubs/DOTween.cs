// Stand-in for DOTween (namespace DG.Tweening): Play by id, and the fade and shake shortcuts the scripts call,
// run over simulated time. The scenes' own tweens are not written here, so Play only logs their id.
using System;
using System.Globalization;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		public static void Play(object id)
		{
			Engine.Log("tweens " + id + " play");
		}
	}

	public static class ShortcutExtensions
	{
		static readonly Random random = new Random();

		/// <summary>
		/// Moves the colour's alpha linearly to the end value.
		/// </summary>
		public static void DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			float from = target.color.a;
			Engine.Log(target.name + " fades to " + endValue.ToString(CultureInfo.InvariantCulture));
			Engine.Tween(target.gameObject, "fade", duration, p =>
			{
				var color = target.color;
				color.a = p < 1f ? from + (endValue - from) * p : endValue;
				target.color = color;
			});
		}

		public static void DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping)
		{
			Shake(target, "shake position", duration, strength, target.position, v => target.position = v);
		}

		public static void DOShakeScale(this Transform target, float duration, float strength, int vibrato, float randomness)
		{
			Shake(target, "shake scale", duration, strength, target.localScale, v => target.localScale = v);
		}

		/// <summary>
		/// Offsets by random amounts up to the strength, easing out, and ends where it began.
		/// </summary>
		static void Shake(Transform target, string kind, float duration, float strength, Vector3 start, Action<Vector3> set)
		{
			Engine.Log(target.name + " shakes");
			Engine.Tween(target.gameObject, kind, duration, p => set(p < 1f ? start + new Vector3(Offset(), Offset(), 0f) * (strength * (1f - p)) : start));
		}

		static float Offset()
		{
			return (float)(random.NextDouble() * 2 - 1);
		}
	}
}
