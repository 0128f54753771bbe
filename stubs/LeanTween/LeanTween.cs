// Stand-in for the LeanTween library, not its code: tweens that move an object over time with the
// eases the game uses, delays, onComplete sent to its target, and delayed calls. They advance in
// the Update of LeanTween's own object, kept across scenes; a tween whose object is destroyed is
// dropped.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInQuad,
	easeInOutQuad,
	easeOutElastic
}

public class LTDescr
{
	internal GameObject target;
	internal Func<Vector3> read;
	internal Action<Vector3> write;
	internal Vector3 from, to;
	internal float time, delay, elapsed;
	internal bool begun;
	internal LeanTweenType ease;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	/// <summary>Moves one frame on; true once done. It starts from where the object is when its delay ends.</summary>
	internal bool advance(float dt)
	{
		elapsed += dt;
		if (elapsed < delay) {
			return false;
		}
		if (!begun && write != null) {
			from = read();
		}
		begun = true;
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		write?.Invoke(from + (to - from) * eased(t));
		return t >= 1;
	}

	float eased(float t)
	{
		switch (ease) {
		case LeanTweenType.easeInQuad:
			return t * t;
		case LeanTweenType.easeInOutQuad:
			return t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
		case LeanTweenType.easeOutElastic:
			return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		default:
			return t;
		}
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	readonly List<LTDescr> tweens = new List<LTDescr>();

	static LTDescr add(LTDescr tween)
	{
		if (!runner) {
			var go = new GameObject("LeanTween");
			DontDestroyOnLoad(go);
			runner = go.AddComponent<LeanTween>();
		}
		runner.tweens.Add(tween);
		return tween;
	}

	static LTDescr tween(GameObject target, float time, Func<Vector3> read, Action<Vector3> write, Vector3 to)
	{
		return add(new LTDescr { target = target, time = time, read = read, write = write, to = to });
	}

	/// <summary>Options read now: "ease", "delay", and "onComplete" sent to "onCompleteTarget".</summary>
	public static LTDescr move(GameObject gameObject, Vector3 to, float time, Hashtable optional)
	{
		Transform t = gameObject.transform;
		LTDescr d = tween(gameObject, time, () => t.position, v => t.position = v, to);
		if (optional["ease"] is LeanTweenType ease) {
			d.setEase(ease);
		}
		if (optional["delay"] is float delay) {
			d.setDelay(delay);
		}
		if (optional["onComplete"] is string method && optional["onCompleteTarget"] is GameObject target) {
			d.onComplete = () => target.SendMessage(method);
		}
		return d;
	}

	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 at = t.localPosition;
		return tween(gameObject, time, () => t.localPosition, v => t.localPosition = new Vector3(v.x, t.localPosition.y, t.localPosition.z), new Vector3(to, at.y, at.z));
	}

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 at = t.localPosition;
		return tween(gameObject, time, () => t.localPosition, v => t.localPosition = new Vector3(t.localPosition.x, v.y, t.localPosition.z), new Vector3(at.x, to, at.z));
	}

	public static LTDescr delayedCall(float delayTime, Action callback)
	{
		return add(new LTDescr { delay = delayTime, onComplete = callback });
	}

	void Update()
	{
		foreach (LTDescr d in tweens.ToArray()) {
			if (!(d.target is null) && !d.target) {
				tweens.Remove(d);
			} else if (d.advance(Time.deltaTime)) {
				tweens.Remove(d);
				d.onComplete?.Invoke();
			}
		}
	}
}
