/*
 * Shows a smoothed frame time and frame rate as a label in the top-left corner on each GUI pass.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
		float deltaTime = 0.0f;
		
		void Update ()
		{
				// Moves the average a tenth of the way toward the newest frame time, e.g. 0.016
				// toward 0.026 gives 0.017.
				deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		}

		void OnGUI ()
		{
				int w = Screen.width, h = Screen.height;
				GUIStyle style = new GUIStyle ();

				Rect rect = new Rect (0, 0, w, h * 2 / 100);
				style.alignment = TextAnchor.UpperLeft;
				// Font is a tenth of the screen height, e.g. 108 px at 1080.
				style.fontSize = h * 2 / 20;
				style.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
				float msec = deltaTime * 1000.0f;
				float fps = 1.0f / deltaTime;
				string text = string.Format ("{0:0.0} ms ({1:0.} fps)", msec, fps);
				GUI.Label (rect, text, style);
		}
}
