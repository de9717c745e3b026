/*
 * Shows a message in a centred box with an Ok button. Ok re-enables the driving GUI through
 * CarInput on this GameObject, then disables the popup.
 */
using System;
using UnityEngine;

[Serializable]
public class Popup : MonoBehaviour
{
	public GUISkin mySkin;

	public string message;

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		if (Screen.width == 480 && Screen.height == 320)
		{
			// The label font drops to 16 on the exact 480x320 screen.
			GUI.skin.label.fontSize = 16;
		}
		else
		{
			GUI.skin.label.fontSize = 24;
		}
		GUI.Box(new Rect((float)(Screen.width / 2 - 250), 100f, 500f, 200f), string.Empty);
		GUI.Label(new Rect((float)(Screen.width / 2 - 245), 102f, 490f, 180f), message);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 80), 240f, 160f, 60f), "Ok"))
		{
			((CarInput)gameObject.GetComponent(typeof(CarInput))).DisableGui(true);
			enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
