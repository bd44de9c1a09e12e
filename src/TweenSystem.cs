using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs tweens over frames: each moves a value of a transform from where it is when it starts to where
/// it should end, over its time after its delay, once or back and forth in a loop.
/// </summary>
public abstract class TweenSystem : MonoBehaviour
{
	protected class Tween
	{
		public Transform Target;
		public float StartTime;
		public float Duration;
		public bool Loop;
		public bool Started;
		public Action<Tween> Begin;
		public Action<Tween, float> Apply;
		public Action Done;
		public Vector3 From;
		public Vector3 To;
	}

	private List<Tween> m_listTweens = new List<Tween>();

	protected void Add(Transform trans, float fTime, float fDelay, bool bLoop, Action<Tween> begin, Action<Tween, float> apply, Action done)
	{
		Tween tween = new Tween();
		tween.Target = trans;
		tween.StartTime = Time.time + fDelay;
		tween.Duration = fTime;
		tween.Loop = bLoop;
		tween.Begin = begin;
		tween.Apply = apply;
		tween.Done = done;
		m_listTweens.Add(tween);
		// A tween with no time and no delay takes effect at once.
		if (fTime <= 0f && fDelay <= 0f)
			Step(tween);
	}

	private void Update()
	{
		foreach (Tween tween in m_listTweens.ToArray())
			Step(tween);
	}

	private void Step(Tween tween)
	{
		if (!m_listTweens.Contains(tween) || Time.time < tween.StartTime)
			return;
		if (tween.Target == null)
		{
			m_listTweens.Remove(tween);
			return;
		}
		if (!tween.Started)
		{
			tween.Started = true;
			tween.Begin(tween);
		}
		float fProgress = (tween.Duration <= 0f) ? 1f : (Time.time - tween.StartTime) / tween.Duration;
		if (tween.Loop)
		{
			// Back and forth: 0 to 1 in the first half of each cycle, 1 to 0 in the second.
			float fCycle = Mathf.Repeat(fProgress, 2f);
			tween.Apply(tween, fCycle <= 1f ? fCycle : 2f - fCycle);
			return;
		}
		tween.Apply(tween, Mathf.Clamp01(fProgress));
		if (fProgress >= 1f)
		{
			m_listTweens.Remove(tween);
			if (tween.Done != null)
				tween.Done();
		}
	}

	/// <summary>
	/// Stops the tweens of this transform; with bComplete they jump to their end first.
	/// </summary>
	public void Remove(Transform trans, bool bComplete)
	{
		foreach (Tween tween in m_listTweens.ToArray())
		{
			if (tween.Target != trans)
				continue;
			if (bComplete && tween.Started)
				tween.Apply(tween, 1f);
			m_listTweens.Remove(tween);
		}
	}

	public void RemoveLoops()
	{
		m_listTweens.RemoveAll(tween => tween.Loop);
	}
}

public class MoveSystem : TweenSystem
{
	public void MoveObjectX(Transform trans, float fDistance, float fTime, float fDelay, Action done)
	{
		Move(trans, new Vector3(fDistance, 0f, 0f), fTime, fDelay, false, done);
	}

	public void MoveObjectY(Transform trans, float fDistance, float fTime, float fDelay = 0f, Action done = null)
	{
		Move(trans, new Vector3(0f, fDistance, 0f), fTime, fDelay, false, done);
	}

	public void LoopY(Transform trans, float fDistance, float fTime, float fDelay, Action done)
	{
		Move(trans, new Vector3(0f, fDistance, 0f), fTime, fDelay, true, done);
	}

	private void Move(Transform trans, Vector3 distance, float fTime, float fDelay, bool bLoop, Action done)
	{
		Add(trans, fTime, fDelay, bLoop,
			tween => { tween.From = tween.Target.localPosition; tween.To = tween.From + distance; },
			(tween, t) => tween.Target.localPosition = Vector3.Lerp(tween.From, tween.To, t), done);
	}
}

/// <summary>
/// Fades the object's renderer in or out through its material colour's alpha.
/// </summary>
public class FadeSystem : TweenSystem
{
	public void BeTransparent(Transform trans, float fTime, float fDelay)
	{
		Fade(trans, 0f, fTime, fDelay);
	}

	public void BeOpaque(Transform trans, float fTime, float fDelay)
	{
		Fade(trans, 1f, fTime, fDelay);
	}

	private void Fade(Transform trans, float fAlpha, float fTime, float fDelay)
	{
		Add(trans, fTime, fDelay, false,
			tween => { tween.From = new Vector3(tween.Target.renderer.material.color.a, 0f, 0f); tween.To = new Vector3(fAlpha, 0f, 0f); },
			(tween, t) =>
			{
				Color color = tween.Target.renderer.material.color;
				color.a = Mathf.Lerp(tween.From.x, tween.To.x, t);
				tween.Target.renderer.material.color = color;
			}, null);
	}
}

public class RotateSystem : TweenSystem
{
}

public class ScaleSystem : TweenSystem
{
	/// <summary>
	/// Scales the object by fScale of its size over fTime after fDelay.
	/// </summary>
	public void GetScaled(Transform trans, float fScale, float fTime, float fDelay, Action done)
	{
		Add(trans, fTime, fDelay, false,
			tween => { tween.From = tween.Target.localScale; tween.To = tween.From * fScale; },
			(tween, t) => tween.Target.localScale = Vector3.Lerp(tween.From, tween.To, t), done);
	}

	/// <summary>
	/// Sets the object's scale to fScale at once.
	/// </summary>
	public void GetScaledAbsolute(Transform trans, float fScale)
	{
		Remove(trans, false);
		trans.localScale = Vector3.one * fScale;
	}
}
