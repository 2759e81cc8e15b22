// Stand-in for the LeanTween tweening library: delayed calls and scale tweens, advanced by one
// hidden object of its own that outlives scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only two of the real descriptor's setters are here, with no easing, delay or looping, so every
/// tween here moves linearly.
/// </summary>
public class LTDescr {
	internal GameObject target;
	internal float duration, passed;
	internal bool estimated;
	internal Action<float> step;
	internal Action onComplete;

	public LTDescr setUseEstimatedTime(bool useEstimatedTime) {
		estimated = useEstimatedTime;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete) {
		this.onComplete = onComplete;
		return this;
	}
}

public class LeanTween : MonoBehaviour {
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTween runner;

	static LTDescr Add(GameObject target, float time, Action onComplete, Action<float> step) {
		if (runner == null) {
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
			DontDestroyOnLoad(runner.gameObject);
		}
		LTDescr tween = new LTDescr { target = target, duration = time, onComplete = onComplete, step = step };
		tweens.Add(tween);
		return tween;
	}

	public static LTDescr delayedCall(GameObject target, float delay, Action callback) { return Add(target, delay, callback, null); }

	public static LTDescr scale(GameObject target, Vector3 to, float time) {
		Vector3 from = target.transform.localScale;
		return Add(target, time, null, t => target.transform.localScale = Vector3.Lerp(from, to, t));
	}

	public static void cancel(GameObject target) { tweens.RemoveAll(t => t.target == target); }

	void Update() {
		foreach (LTDescr tween in tweens.ToArray()) {
			if (!tweens.Contains(tween)) continue;
			if (tween.target == null) {
				tweens.Remove(tween);
				continue;
			}
			tween.passed += tween.estimated ? Time.unscaledDeltaTime : Time.deltaTime;
			float t = tween.duration > 0 ? Math.Min(1, tween.passed / tween.duration) : 1;
			tween.step?.Invoke(t);
			if (t >= 1) {
				tweens.Remove(tween);
				tween.onComplete?.Invoke();
			}
		}
	}
}
