using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so its tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, at scene 0 with no saved progress, and presses buttons
/// the way a player does; what the game prints is kept in Printed.
/// </summary>
public abstract class GameTest
{
	// GlobalData as a new start of the program finds it, read before any test changes it.
	static readonly FieldInfo[] Globals = typeof (GlobalData).GetFields ().Where (f => !f.IsLiteral).ToArray ();
	static readonly object[] FreshGlobals = Globals.Select (f => f.GetValue (null)).ToArray ();

	protected readonly StringWriter Printed = new StringWriter ();

	protected GameTest ()
	{
		File.Delete ("PlayerPrefs.txt");
		Start ();
	}

	protected void Start ()
	{
		Engine.Reset ();
		for (int i = 0; i < Globals.Length; i++)
			Globals [i].SetValue (null, FreshGlobals [i]);
		AllAdsScript.Instance.Connected = null;
		Console.SetOut (Printed);
		Program.Start ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Program.Do (line);
	}

	protected static bool Shown (string name)
	{
		GameObject found = Engine.Find (name);
		return found != null && found.activeInHierarchy;
	}

	protected static T Get<T> (string name) where T : Component
	{
		return Engine.Find (name).GetComponent<T> ();
	}

	protected static void ToLevelSelect ()
	{
		Do ("click MainSceneController.OnPlay", "wait 0.5", "click Playerselcetion.Selection", "wait 0.5");
	}

	protected static void ToPlayArea ()
	{
		ToLevelSelect ();
		Do ("click LevelScreen.SetAllLevelsFunc 1", "wait 0.5");
	}
}
