// Stands in for NGUI's tweens: UITweener, TweenAlpha, TweenPosition, TweenScale, TweenRotation, TweenColor, TweenHeight, UIPlayTween.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs tweenFactor from 0 to 1 (or back) over duration after delay, once; at the end the factor is
/// exactly 0 or 1, the tween disables itself and runs onFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float delay = 0f;
	public float duration = 1f;
	public int tweenGroup = 0;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor = 0f;
	float mDirection = 1f;
	bool mStarted = false;
	float mStartTime = 0f;

	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); }
	}

	protected void Update()
	{
		float delta = Time.deltaTime;
		if (!mStarted)
		{
			delta = 0f;
			mStarted = true;
			mStartTime = Time.time + delay;
		}
		if (Time.time < mStartTime) return;

		mFactor += (duration == 0f) ? mDirection : mDirection * delta / duration;
		if (duration == 0f || mFactor > 1f || mFactor < 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			mStarted = false;
			EventDelegate.Execute(onFinished);
		}
		else Sample(mFactor, false);
	}

	public void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }

	/// <summary>Applies the tweened value for the factor.</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		if (!enabled) { enabled = true; mStarted = false; }
		Update();
	}

	/// <summary>Plays back towards 0 when past the start, else forward.</summary>
	public void Toggle()
	{
		mDirection = (mFactor > 0f) ? -mDirection : 1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = (mDirection < 0f) ? 1f : 0f;
		Sample(mFactor, false);
	}

	// the component of that type already on the object (never attaches one to a placeholder)
	protected T Existing<T>() where T : Component
	{
		T[] found = GetComponents<T>();
		return found.Length > 0 ? found[0] : null;
	}
}

/// <summary>Tweens the alpha of the UIWidget or UIPanel on its object.</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	bool mSet = false;
	float mValue;

	/// <summary>The current alpha; `from` until the tween first sets it.</summary>
	public float value
	{
		get
		{
			UIWidget w = Existing<UIWidget>();
			if (w != null) return w.alpha;
			UIPanel p = Existing<UIPanel>();
			if (p != null) return p.alpha;
			return mSet ? mValue : from;
		}
		set
		{
			mSet = true;
			mValue = value;
			UIWidget w = Existing<UIWidget>();
			if (w != null) w.alpha = value;
			UIPanel p = Existing<UIPanel>();
			if (p != null) p.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished) { transform.localPosition = from * (1f - factor) + to * factor; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished) { transform.localScale = from * (1f - factor) + to * factor; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
	}
}

/// <summary>Tweens the colour of the UIWidget on its object.</summary>
public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = Existing<UIWidget>();
		if (w != null) w.color = Color.Lerp(from, to, factor);
	}
}

/// <summary>Tweens the height of the UIWidget on its object.</summary>
public class TweenHeight : UITweener
{
	public int from = 100;
	public int to = 100;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = Existing<UIWidget>();
		if (w != null) w.height = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
	}
}

/// <summary>Plays the tweens of its object whose tweenGroup matches.</summary>
public class UIPlayTween : MonoBehaviour
{
	public int tweenGroup = 0;

	public void Play(bool forward)
	{
		foreach (UITweener tw in GetComponents<UITweener>())
			if (tw.tweenGroup == tweenGroup) tw.Play(forward);
	}
}
