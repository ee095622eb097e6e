/*
 * Register maps build indices 0 to 4 to builder methods in Engine.Scenes, and Engine.Load runs the
 * matching builder when that scene loads. Each builder makes root objects with Add and first sets
 * any list, value or link a script needs. It then calls Fill, which uses reflection to give each
 * still-null public field a new child object or placeholder, and finally calls Hide. The order
 * matters: Fill skips fields that are already set, and Hide can only reach objects that Fill has
 * made.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What Unity builds from the game's scene files, one builder for each build index that the code
/// loads. Each public field that a script reads gets an object named after it with the component it
/// needs, as the scene fills it; sprites are blank placeholders; what the code shows later starts
/// hidden.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		Engine.Scenes[0] = Hub;
		Engine.Scenes[1] = MainMenu;
		Engine.Scenes[2] = TigerSelection;
		Engine.Scenes[3] = LevelSelect;
		Engine.Scenes[4] = PlayArea;
	}

	static GameObject Child (string name, Transform parent)
	{
		var child = new GameObject (name);
		child.transform.parent = parent;
		return child;
	}

	static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>Gives each public field still empty a child object named after it.</summary>
	static T Fill<T> (T script) where T : Component
	{
		// Reads the fields of T as the call sees it, not of the runtime type; fields of other
		// types, such as strings, numbers and lists, are left as they are.
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.GetValue (script) != null)
				continue;
			if (field.FieldType == typeof (Sprite))
				field.SetValue (script, new Sprite { name = field.Name });
			else if (field.FieldType == typeof (GameObject))
				field.SetValue (script, Child (field.Name, script.transform));
			else if (field.FieldType == typeof (Transform))
				field.SetValue (script, Child (field.Name, script.transform).transform);
			else if (typeof (Component).IsAssignableFrom (field.FieldType))
				field.SetValue (script, Child (field.Name, script.transform).AddComponent (field.FieldType));
		}
		return script;
	}

	static void Hide (params GameObject[] objects)
	{
		foreach (GameObject hidden in objects)
			hidden.SetActive (false);
	}

	static void Hub ()
	{
		var hub = Add<Firstscene> ("Firstscene");
		hub.FS_UpdatePanelList = new List<GameObject> ();
		foreach (string panel in new[] { "SHOPPanel", "ObjectPanel", "UpgradePanel" })
			hub.FS_UpdatePanelList.Add (Child (panel, hub.transform));
		Fill (hub);
		Hide (hub.FS_NotEnoughCanvas, hub.PauseCanvas, hub.Failcanvas);
		Hide (hub.FS_UpdatePanelList.ToArray ());
		Fill (Add<SoundScripts> ("SoundScripts"));
	}

	static void MainMenu ()
	{
		var menu = Fill (Add<MainSceneController> ("MainSceneController"));
		// The loader's own fields become children of Loading, so hiding Loading hides them too,
		// because activeInHierarchy looks up through the parents.
		Fill (menu.Loading.AddComponent<SplashLoader3> ());
		Hide (menu.Loading);
	}

	static void TigerSelection ()
	{
		var selection = Add<Playerselcetion> ("Playerselcetion");
		selection.Price02 = "3500";
		selection.Price03 = "4000";
		selection.Price04 = "4500";
		Fill (selection);
		// Cube i sits at x = 10 * i, so the four cubes are at 0, 10, 20 and 30.
		Transform[] cubes = { selection.Cube1, selection.Cube2, selection.Cube3, selection.Cube4 };
		for (int i = 0; i < cubes.Length; i++)
			cubes[i].position = new Vector3 (10f * i, 0f, 0f);
		Fill (selection.Loading.AddComponent<SplashLoader1> ());
		Hide (selection.Loading);
	}

	static void LevelSelect ()
	{
		var levels = Add<LevelScreen> ("LevelScreen");
		var stars = levels.gameObject.AddComponent<starDisplayController> ();
		var buttons = Child ("LevelButtons", levels.transform);
		var locks = Child ("LevelLocks", levels.transform);
		for (int i = 1; i <= 15; i++) {
			var button = Child ("LV" + i, buttons.transform);
			button.AddComponent<Image> ().sprite = new Sprite { name = "LevelButton" };
			Hide (button);
			levels.LevelBtnObj.Add (button);
			levels.LevelLockObj.Add (Child ("Lock" + i, locks.transform));
			// Needs starDisplayController to declare public fields LV1 to LV15; each gets the same
			// object as that level's button, so Fill(stars) later leaves them alone.
			typeof (starDisplayController).GetField ("LV" + i).SetValue (stars, button);
		}
		Fill (levels);
		Fill (stars);
		Fill (levels.LOadingLevl.AddComponent<SplashLoader> ());
		Hide (levels.LOadingLevl);
	}

	static void PlayArea ()
	{
		Fill (Add<PLAYAREA> ("PLAYAREA"));
		var healthBar = Add<Image> ("HealthBar");
		healthBar.gameObject.AddComponent<FillArea> ().progress = healthBar;
		var player = Add<FPSPlayer> ("FPSPlayer");
		// Set before Fill so that the player keeps the HealthBar image that FillArea also drives,
		// instead of getting a fresh child.
		player.healthbar = healthBar;
		Fill (player);
		Fill (Add<FPSRigidBodyWalker> ("FPSRigidBodyWalker"));
		var tiger = Add<WeaponBehavior> ("Tiger").gameObject;
		tiger.AddComponent<animationchange> ();
		tiger.AddComponent<Animation> ();
		// With the tiger at the origin, the buffalo are 3, 15 and about 23.3 units away, so only
		// Buffalo1 starts within WeaponBehavior's reach of 10.
		Vector3[] places = { new Vector3 (0f, 0f, 3f), new Vector3 (15f, 0f, 0f), new Vector3 (-20f, 0f, 12f) };
		for (int i = 0; i < places.Length; i++) {
			var animal = Add<Enemy> ("Buffalo" + (i + 1));
			animal.Myself = animal.transform;
			animal.transform.position = places[i];
			animal.gameObject.AddComponent<FindIndex> ().Index = i;
		}
		Add<FPS> ("FPS");
		var gif = Add<Gif> ("Gif");
		for (int i = 1; i <= 4; i++)
			gif.frames.Add (new Sprite { name = "Frame" + i });
		Fill (gif);
		var popup = Fill (Add<point2> ("ScorePopup"));
		popup.Text.AddComponent<Text> ().text = "+100";
		popup.Icon.AddComponent<Image> ();
	}
}
