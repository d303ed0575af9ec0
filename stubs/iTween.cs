// Stand-in for iTween: a working replacement, own code. A tween is a component that runs frame by frame on
// its object; keys are case-insensitive; a new tween of the same kind on an object replaces the one running.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these ease types exist in this stub; iTween itself defines many more.
	/// </summary>
	public enum EaseType { linear, easeOutSine, easeOutBounce, easeOutElastic, easeInBack, easeInOutElastic, easeInElastic, spring }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float delay, duration, elapsed;
	bool running, reverse;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			Destroy(tween);
		}
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind == kind)
			{
				Destroy(running);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0f);
	}

	float Number(string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool IsLocal => args.Contains("islocal") && (bool)args["islocal"];

	Vector3 Value
	{
		get
		{
			if (kind == "rotate")
			{
				return transform.localRotation.eulerAngles;
			}
			if (kind == "scale")
			{
				return transform.localScale;
			}
			return IsLocal ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate")
			{
				transform.localRotation = Quaternion.Euler(value);
			}
			else if (kind == "scale")
			{
				transform.localScale = value;
			}
			else if (IsLocal)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	// From where the object is once the delay is over, to the target; an axis not given keeps its value.
	void Begin()
	{
		running = true;
		from = Value;
		to = args.Contains("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
		duration = args.Contains("speed") ? Vector3.Distance(from, to) / Number("speed", 1f) : Number("time", 1f);
	}

	void Update()
	{
		if (!running && delay > 0.001f)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!running)
		{
			Begin();
		}
		elapsed += Time.deltaTime;
		float done = elapsed < duration - 0.0001f ? elapsed / duration : 1f;
		// Without an easetype key this stub eases linearly, whereas iTween's default ease is
		// easeOutExpo.
		EaseType ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		Value = done >= 1f ? (reverse ? from : to) : from + (to - from) * Ease(ease, reverse ? 1f - done : done);
		if (done < 1f)
		{
			return;
		}
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none)
		{
			Destroy(this);
		}
		elapsed = 0f;
		reverse = loop == LoopType.pingPong && !reverse;
		if (args.Contains("oncomplete"))
		{
			GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeOutSine:
				return MathF.Sin(t * MathF.PI / 2f);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeOutElastic:
				return 1f - ElasticIn(1f - t);
			case EaseType.easeInElastic:
				return ElasticIn(t);
			case EaseType.easeInOutElastic:
				return t < 0.5f ? ElasticIn(2f * t) / 2f : 1f - ElasticIn(2f - 2f * t) / 2f;
			case EaseType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			case EaseType.spring:
				return 1f - (1f - t) * (1f - t) * MathF.Cos(3.5f * MathF.PI * t);
			default:
				return t;
		}
	}

	// Starts still, swings ever wider and snaps to the end.
	static float ElasticIn(float t) => t <= 0f ? 0f : -MathF.Pow(2f, 10f * (t - 1f)) * MathF.Sin((t - 1.075f) * 2f * MathF.PI / 0.3f);

	// Falls to the end and bounces three times, each lower.
	static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f)
		{
			return k * t * t;
		}
		if (t < 2f / 2.75f)
		{
			return k * (t - 1.5f / 2.75f) * (t - 1.5f / 2.75f) + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			return k * (t - 2.25f / 2.75f) * (t - 2.25f / 2.75f) + 0.9375f;
		}
		return k * (t - 2.625f / 2.75f) * (t - 2.625f / 2.75f) + 0.984375f;
	}
}
