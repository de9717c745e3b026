using System;
using UnityEngine;

/// <summary>
/// The menu scene's first screen: Play opens the map carousel, Options the options screen.
/// </summary>
[Serializable]
public class MainMenu : MonoBehaviour
{
	public GUISkin mySkin;

	/// <summary>
	/// While set, the menu goes straight on to the map carousel; Choose Level sets it and the
	/// carousel's Back clears it.
	/// </summary>
	[NonSerialized]
	public static bool chooseLevel;

	[NonSerialized]
	private static AudioSource click;

	public virtual void Start()
	{
		click = audio;
	}

	public static void ButtonSound()
	{
		click.Play();
	}

	public virtual void Update()
	{
		if (chooseLevel)
		{
			Open(typeof(MapChooser));
		}
	}

	public virtual void Open(Type screen)
	{
		((MonoBehaviour)GetComponent(typeof(MainMenu))).enabled = false;
		((MonoBehaviour)GetComponent(screen)).enabled = true;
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
		if (GUI.Button(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height / 2) - num2 - 10f, num, num2), "Play"))
		{
			ButtonSound();
			Open(typeof(MapChooser));
		}
		if (GUI.Button(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height / 2) + 10f, num, num2), "Options"))
		{
			ButtonSound();
			Open(typeof(Options));
		}
	}

	public virtual void Main()
	{
	}
}
