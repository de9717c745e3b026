/*
 * Pause-time options panel that draws only a sensitivity slider. Apply saves the sensitivity with
 * Level.SetSens and passes selGridInt to Level.SetOptions; Back reloads the saved sensitivity.
 * Both return to PauseMenu, with no button sound and no resolution check.
 */
using System;
using UnityEngine;

[Serializable]
public class OptionsInGame : MonoBehaviour
{
	public GUISkin mySkin;

	/// <summary>
	/// Set only in Start from the saved drive mode. No grid is drawn here, so Apply passes that
	/// loaded value on unchanged.
	/// </summary>
	private int selGridInt;

	private string[] selStrings = new string[2] { "Accelerometer", "Steering Wheel" };

	private float hSliderValue;

	public virtual void Start()
	{
		selGridInt = Level.GetDrivemode();
		hSliderValue = Level.GetSens();
	}

	public virtual void OnEnabled()
	{
		hSliderValue = Level.GetSens();
	}

	public virtual void Back()
	{
		// Reloading the stored value drops any unapplied slider change.
		hSliderValue = Level.GetSens();
		((MonoBehaviour)GetComponent(typeof(OptionsInGame))).enabled = false;
		((MonoBehaviour)GetComponent(typeof(PauseMenu))).enabled = true;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		float num = 180f;
		float num2 = 60f;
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
			Level.SetOptions(selGridInt);
			Level.SetSens(hSliderValue);
			((MonoBehaviour)GetComponent(typeof(OptionsInGame))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(PauseMenu))).enabled = true;
		}
		GUI.Box(new Rect((float)(Screen.width / 2 - 130), (float)(Screen.height / 2 - 100), 260f, 200f), string.Empty);
		GUI.Label(new Rect((float)(Screen.width / 2 - 125), (float)(Screen.height / 2 - 40), 250f, 40f), "Steering Sensitivity");
		// Uses the same 0.5 to 1 range as the main-menu Options slider.
		hSliderValue = GUI.HorizontalSlider(new Rect((float)(Screen.width / 2 - 150), (float)(Screen.height / 2 + 10), 300f, 30f), hSliderValue, 0.5f, 1f, GUI.skin.GetStyle("HorizontalSlider"), GUI.skin.GetStyle("sensitivity"));
	}

	public virtual void Main()
	{
	}
}
