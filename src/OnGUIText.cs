/*
 * The static list is shared, so texts queued from anywhere are drawn by whichever OnGUIText runs,
 * then cleared, and must be queued again for each pass.
 */
using UnityEngine;
using System.Collections.Generic;

// on the camera: draws the texts added this frame
public class OnGUIText : MonoBehaviour
{
	static List<KeyValuePair<Rect, string>> texts = new List<KeyValuePair<Rect, string>>();

	public static void addStringToScreen(int x, int y, string text, HUD_ANCHORED anchor, int size)
	{
		// The label runs from x to the right edge of the screen and is size pixels tall.
		texts.Add(new KeyValuePair<Rect, string>(new Rect(x, y, Screen.width - x, size), text));
	}

	void OnGUI()
	{
		foreach (KeyValuePair<Rect, string> t in texts)
			GUI.Label(t.Key, t.Value);
		texts.Clear();
	}
}
