using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: starts the game at scene 0, runs the frames and passes on a player's
/// presses, read from standard input one a line:
///   click Type.Method [argument]   presses the button bound to that method
///   wait SECONDS                   runs that many seconds of frames
///   show NAME                      prints that object's state
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Start ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		Engine.Run (0.5f);
	}

	/// <summary>Carries out one command; one it can't carry out gets a line saying why.</summary>
	public static void Do (string line)
	{
		string[] words = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (words.Length == 0)
			return;
		Engine.Print ("> " + line.Trim ());
		try {
			if (words [0] == "click" && words.Length > 1)
				Click (words [1], words.Length > 2 ? words [2] : null);
			else if (words [0] == "wait" && words.Length == 2)
				Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			else if (words [0] == "show" && words.Length == 2)
				Show (Find (words [1]));
			else
				throw new ArgumentException ("unknown command, use click Type.Method [argument], wait SECONDS or show NAME");
		} catch (TargetInvocationException e) {
			Engine.Error (e.InnerException, words [1]);
		} catch (Exception e) {
			Engine.Print ("can't: " + e.Message);
		}
	}

	static GameObject Find (string name)
	{
		GameObject found = Engine.Find (name);
		if (found == null)
			throw new ArgumentException ("no object named " + name);
		return found;
	}

	static void Click (string target, string argument)
	{
		string[] parts = target.Split ('.');
		Type type = parts.Length == 2 ? typeof (Program).Assembly.GetType (parts [0]) : null;
		if (type == null || !typeof (Component).IsAssignableFrom (type))
			throw new ArgumentException ("no script named " + parts [0] + ", write Type.Method");
		MethodInfo method = type.GetMethod (parts [1], BindingFlags.Public | BindingFlags.Instance);
		if (method == null)
			throw new ArgumentException (type.Name + " has no method " + parts [1]);
		Component script = Engine.All ().Where (o => o.activeInHierarchy).Select (o => o.GetComponent (type)).FirstOrDefault (c => c != null);
		if (script == null)
			throw new ArgumentException ("no " + type.Name + " in the scene");
		ParameterInfo[] parameters = method.GetParameters ();
		if (parameters.Length != (argument == null ? 0 : 1))
			throw new ArgumentException (target + " takes " + parameters.Length + " argument(s)");
		method.Invoke (script, parameters.Select (p => Argument (p.ParameterType, argument)).ToArray ());
	}

	/// <summary>A number or a text as it is; an object's name for a GameObject or one of its components.</summary>
	static object Argument (Type type, string argument)
	{
		if (type == typeof (GameObject))
			return Find (argument);
		if (typeof (Component).IsAssignableFrom (type))
			return Find (argument).GetComponent (type) ?? throw new ArgumentException (argument + " has no " + type.Name);
		return Convert.ChangeType (argument, type, CultureInfo.InvariantCulture);
	}

	static void Show (GameObject shown)
	{
		string state = shown.name + ": " + (shown.activeInHierarchy ? "shown" : "hidden") + ", at " + shown.transform.position;
		var text = shown.GetComponent<Text> ();
		var image = shown.GetComponent<Image> ();
		var slider = shown.GetComponent<Slider> ();
		if (text != null)
			state += ", text \"" + text.text + "\"";
		if (image != null)
			state += ", fill " + image.fillAmount.ToString ("0.##") + (image.sprite == null ? "" : ", sprite " + image.sprite.name);
		if (slider != null)
			state += ", value " + slider.value.ToString ("0.##");
		Engine.Print (state);
	}
}
