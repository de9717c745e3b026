/*
 * Draws the pause panel with Resume, Restart, Options and Choose Level buttons, plus a caption
 * showing Level.currentLevel + 1. Resuming sets Time.timeScale to 1, re-enables the driving GUI
 * through CarInput on the Main object and disables this component. The other buttons reload a
 * scene or open OptionsInGame.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu : MonoBehaviour
{
	public GUISkin mySkin;

	[NonSerialized]
	public static bool win;

	/// <summary>
	/// Must be set by an Escape release seen here before an Escape press can close the menu. Back
	/// clears it again.
	/// </summary>
	[NonSerialized]
	public static bool canPressBack;

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		Rect rect = new Rect((float)(Screen.width / 2 - 300), (float)(Screen.height / 2 - 200), 600f, 400f);
		GUI.Box(rect, string.Empty);
		float num = 180f;
		float num2 = 60f;
		// Row step within the 600x400 panel: 400 / 8 = 50. The level caption's top therefore sits
		// 50 - 30 = 20 px below the panel's top.
		float num3 = rect.height / 8f;
		GUI.Box(new Rect(rect.width / 2f - num / 2f + rect.x, num3 * 1f - num2 / 2f + rect.y, num, num2), "Level " + (Level.currentLevel + 1));
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			canPressBack = true;
		}
		if (canPressBack && Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if (GUI.Button(new Rect(rect.width / 2f - num / 2f + rect.x, 100f + rect.y, num, num2), "Resume"))
		{
			Back();
		}
		if (GUI.Button(new Rect(rect.width / 2f - num / 2f + rect.x, 170f + rect.y, num, num2), "Restart"))
		{
			// Time.timeScale is restored before loading because a scene load does not reset it.
			Time.timeScale = 1f;
			Application.LoadLevel(Application.loadedLevel);
		}
		if (GUI.Button(new Rect(rect.width / 2f - num / 2f + rect.x, 240f + rect.y, num, num2), "Options"))
		{
			((MonoBehaviour)GetComponent(typeof(PauseMenu))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(OptionsInGame))).enabled = true;
		}
		if (GUI.Button(new Rect(rect.width / 2f - num / 2f + rect.x, 310f + rect.y, num, num2), "Choose Level"))
		{
			Time.timeScale = 1f;
			// Maps 4 to 7 clear MainMenu.chooseLevel before scene 0 loads; every other map sets
			// it.
			if (Level.map != 4 && Level.map != 5 && Level.map != 6 && Level.map != 7)
			{
				MainMenu.chooseLevel = true;
			}
			else
			{
				MainMenu.chooseLevel = false;
			}
			Application.LoadLevel(0);
		}
	}

	public virtual void Back()
	{
		canPressBack = false;
		Time.timeScale = 1f;
		((CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput))).DisableGui(true);
		enabled = false;
	}

	public virtual void Main()
	{
	}
}
