// Replacement for the iTween tweening library, which can't be had here: the calls the game makes,
// written from those callers. Each tween is a component on its object that moves a position, scale,
// rotation or alpha frame by frame to its end value, then calls its oncomplete method by name.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, easeOutCubic, spring }

	enum Kind { Move, Scale, Rotate, Fade }

	Kind kind;
	Hashtable args;
	Vector3 from;
	float fromAlpha, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }

	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	// The transform keeps one position, scale and rotation, so isLocal changes nothing here.
	Vector3 Value
	{
		get { return kind == Kind.Move ? transform.position : kind == Kind.Scale ? transform.localScale : transform.eulerAngles; }
		set
		{
			if (kind == Kind.Move) transform.position = value;
			else if (kind == Kind.Scale) transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	float Arg(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Start()
	{
		if (kind == Kind.Fade) fromAlpha = GetComponent<Graphic>() == null ? 1f : GetComponent<Graphic>().color.a;
		else from = Value;
	}

	void Update()
	{
		elapsed += args.ContainsKey("ignoreTimeScale") && (bool)args["ignoreTimeScale"] ? Time.step : Time.deltaTime;
		float t = Math.Min(elapsed / Arg("time", 1f), 1f);
		float e = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo, t);
		if (kind == Kind.Fade)
		{
			var graphic = GetComponent<Graphic>();
			if (graphic != null) graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, fromAlpha + (Arg("a", 0f) - fromAlpha) * e);
		}
		else
		{
			var to = new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
			Value = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
		}
		if (t < 1f) return;
		Destroy(this);
		if (!args.ContainsKey("oncomplete")) return;
		foreach (var c in gameObject.components.ToArray())
		{
			var m = c.GetType().GetMethod((string)args["oncomplete"], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, null);
		}
	}

	static float Ease(EaseType type, float t)
	{
		if (t >= 1f) return 1f;
		if (type == EaseType.easeOutCubic) return 1f - (1f - t) * (1f - t) * (1f - t);
		if (type == EaseType.spring) return 1f - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-6 * t));
		return 1f - (float)Math.Pow(2, -10 * t);
	}
}
