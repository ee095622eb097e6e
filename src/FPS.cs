/*
 * Shows a smoothed frame time and frame rate as white text in the screen's top-left corner,
 * redrawn on every GUI pass.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{

		float deltaTime = 0.0f;

		void Update ()
		{
				// Moves the average 10% toward the newest frame time: with an average of 0.02 and
				// a frame of 0.03, it becomes 0.021.
				deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		}
	
		void OnGUI ()
		{
				int w = Screen.width, h = Screen.height;
				
				GUIStyle style = new GUIStyle ();
				
				Rect rect = new Rect (0, 0, w, h * 2 / 100);
				style.alignment = TextAnchor.UpperLeft;
				style.fontSize = h * 5 / 100;
				style.normal.textColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				float msec = deltaTime * 1000.0f;
				float fps = 1.0f / deltaTime;
				string text = string.Format ("{0:0.0} ms ({1:0.} fps)", msec, fps);
				GUI.Label (rect, text, style);
		}
}
