/*
 * Draws four unlabelled buttons in one group, each styled by its own skin, which load three scenes
 * or quit the application.
 */
using System;
using UnityEngine;

[Serializable]
public class menuebtn : MonoBehaviour
{
	public GUISkin customSkin;

	public GUISkin customSkin2;

	public GUISkin customSkin3;

	public GUISkin customSkin4;

	public float damage = 20f;

	public virtual void OnGUI()
	{
		// The group origin is width/2.5 and height/3.6, each minus 50; for example, 1280x720 gives
		// (462, 150).
		GUI.BeginGroup(new Rect(Screen.width / 2.5f - 50, Screen.height / 3.6f - 50, 1000.0f, 1000.0f));
		GUI.skin = customSkin;
		// The buttons stack 60 pixels apart, so this one sits second, below the menu_tracking
		// button at y 0.
		if (GUI.Button(new Rect(0, 60, 210, 60), string.Empty))
		{
			Application.LoadLevel("menu_gameplay");
		}
		GUI.skin = customSkin2;
		if (GUI.Button(new Rect(0, 0, 210, 60), string.Empty))
		{
			Application.LoadLevel("menu_tracking");
		}
		GUI.skin = customSkin3;
		if (GUI.Button(new Rect(0, 120, 210, 60), string.Empty))
		{
			Application.LoadLevel("scene1_userdef");
		}
		GUI.skin = customSkin4;
		if (GUI.Button(new Rect(0, 180, 210, 60), string.Empty))
		{
			Application.Quit();
		}
		GUI.EndGroup();
	}
}
