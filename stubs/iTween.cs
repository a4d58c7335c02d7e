// Stand-in for the iTween tween library: MoveTo, ScaleTo, RotateTo and Stop as the game's scripts call
// them. A tween is a component on its target that moves one value each frame of the engine stand-in;
// every ease type runs linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeInOutElastic }

	public enum LoopType { none, pingPong }

	string kind;
	bool local, pingPong;
	Vector3 from, to;
	float duration, elapsed;
	string onComplete;
	GameObject onCompleteTarget;

	/// <summary>Keys and values in turn; keys are matched whatever their case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>position, or localPosition with "islocal".</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	/// <summary>The angle about z.</summary>
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	/// <summary>
	/// Replaces a running tween of the same kind. An axis left out keeps its value; "speed" is in
	/// units a second, else "time" is the length.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (var old in target.GetComponents<iTween>())
			if (old.kind == kind)
				Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args["islocal"] is bool local && local;
		tween.from = tween.Value;
		tween.to = new Vector3(Axis(args, "x", tween.from.x), Axis(args, "y", tween.from.y), Axis(args, "z", tween.from.z));
		var way = tween.to - tween.from;
		tween.duration = args.ContainsKey("speed")
			? (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z) / Convert.ToSingle(args["speed"])
			: Convert.ToSingle(args["time"]);
		tween.pingPong = args["looptype"] is LoopType loop && loop == LoopType.pingPong;
		tween.onComplete = args["onComplete"] as string;
		tween.onCompleteTarget = args["onCompleteTarget"] as GameObject ?? target;
	}

	static float Axis(Hashtable args, string axis, float kept) => args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) : kept;

	Vector3 Value
	{
		get => kind == "scale" ? transform.localScale
			: kind == "rotate" ? transform.localEulerAngles
			: local ? transform.localPosition : transform.position;
		set {
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.localEulerAngles = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	/// <summary>At the end a ping-pong turns back; any other tween ends and sends onComplete.</summary>
	void Update()
	{
		elapsed += Engine.FrameTime;
		float t = duration <= 0f ? 1f : Math.Min(elapsed / duration, 1f);
		Value = t < 1f ? from + (to - from) * t : to;
		if (t < 1f)
			return;
		if (pingPong) {
			(from, to) = (to, from);
			elapsed = 0f;
			return;
		}
		Destroy(this);
		if (onComplete != null)
			onCompleteTarget.SendMessage(onComplete);
	}
}
