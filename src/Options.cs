/*
 * Main-menu settings screen for steering mode and accelerometer sensitivity. Edits are held in
 * selGridInt and hSliderValue, which are loaded from Level. Apply stores them through
 * Level.SetDrivemode and Level.SetSens, while Back reloads the stored values and so drops
 * unapplied edits. Both return to MainMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class Options : MonoBehaviour
{
	public GUISkin mySkin;

	/// <summary>
	/// Index into selStrings as returned by the one-column selection grid: 0 is Accelerometer and 1
	/// is Buttons.
	/// </summary>
	private int selGridInt;

	private string[] selStrings = new string[2] { "Accelerometer", "Buttons" };

	/// <summary>
	/// Kept between 0.5 and 1 by the slider's range.
	/// </summary>
	private float hSliderValue;

	public virtual void Start()
	{
		selGridInt = Level.GetDrivemode();
		hSliderValue = Level.GetSens();
	}

	/// <summary>
	/// Performs the same reload as Start, bringing the working fields back to the stored settings.
	/// </summary>
	public virtual void OnEnabled()
	{
		selGridInt = Level.GetDrivemode();
		hSliderValue = Level.GetSens();
	}

	public virtual void Back()
	{
		MainMenu.ButtonSound();
		selGridInt = Level.GetDrivemode();
		hSliderValue = Level.GetSens();
		((MonoBehaviour)GetComponent(typeof(Options))).enabled = false;
		((MonoBehaviour)GetComponent(typeof(MainMenu))).enabled = true;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		float num = 180f;
		float num2 = 60f;
		if (Screen.width == 480 && Screen.height == 320)
		{
			num = 105f;
			num2 = 45f;
			GUI.skin.button.fontSize = 16;
		}
		else
		{
			GUI.skin.button.fontSize = 24;
		}
		float num3 = (float)Screen.height - num2 - 30f;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if (GUI.Button(new Rect(30f, num3, num, num2), "Back"))
		{
			Back();
		}
		if (GUI.Button(new Rect((float)Screen.width - num - 30f, num3, num, num2), "Apply"))
		{
			MainMenu.ButtonSound();
			Level.SetDrivemode(selGridInt);
			Level.SetSens(hSliderValue);
			((MonoBehaviour)GetComponent(typeof(Options))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(MainMenu))).enabled = true;
		}
		// Centred 340x280 panel with no text. The label, grid and slider below are offset from the
		// screen centre so they fall inside it.
		GUI.Box(new Rect((float)(Screen.width / 2 - 170), (float)(Screen.height / 2 - 140), 340f, 280f), string.Empty);
		GUI.Label(new Rect((float)(Screen.width / 2 - 125), (float)(Screen.height / 2 - 130), 250f, 40f), "Steering Mode");
		GUILayout.BeginArea(new Rect((float)(Screen.width / 2 - 90), (float)(Screen.height / 2 - 100), 180f, 180f));
		selGridInt = GUILayout.SelectionGrid(selGridInt, selStrings, 1, GUI.skin.GetStyle("selgrid"));
		GUILayout.EndArea();
		GUI.Label(new Rect((float)(Screen.width / 2 - 150), (float)(Screen.height / 2 + 50), 300f, 40f), "Accelerometer Sensitivity");
		hSliderValue = GUI.HorizontalSlider(new Rect((float)(Screen.width / 2 - 150), (float)(Screen.height / 2 + 100), 300f, 30f), hSliderValue, 0.5f, 1f, GUI.skin.GetStyle("HorizontalSlider"), GUI.skin.GetStyle("sensitivity"));
	}

	public virtual void Main()
	{
	}
}
