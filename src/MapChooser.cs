/*
 * Draws a paged map picker with Unity's immediate-mode GUI: one clickable map image per page
 * across eleven pages, a caption box, page arrows, and Back and Tutorial buttons. Clicking a map
 * writes its number to Level.map, then disables this component and enables LevelChooser on the
 * same GameObject. Back and Tutorial hand control to MainMenu or Tutorial in the same way. The
 * page index is the only state kept here, and it stays within 0 to 10.
 */
using System;
using UnityEngine;

[Serializable]
public class MapChooser : MonoBehaviour
{
	public GUISkin mySkin;

	/// <summary>
	/// Index of the page on show, 0 to 10. It picks the one map button and caption that OnGUI
	/// draws. For pages 3 to 6 the page order differs from the map number, as the button blocks
	/// below show.
	/// </summary>
	private int page;

	public Texture2D mapMountain;

	public Texture2D mapQuarry;

	public Texture2D mapCountry;

	public Texture2D mapFactory;

	public Texture2D mapTowtruck;

	public Texture2D mapGarbage;

	public Texture2D mapArmy;

	public Texture2D mapVillage;

	public Texture2D mapFreeride;

	public Texture2D mapClean;

	public Texture2D mapSnow;

	public MainmenuCamera cameraControl;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Shared by the Back button and the Escape key. It clears MainMenu.chooseLevel before swapping
	/// this component for MainMenu.
	/// </summary>
	public virtual void Back()
	{
		MainMenu.ButtonSound();
		MainMenu.chooseLevel = false;
		((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
		((MonoBehaviour)GetComponent(typeof(MainMenu))).enabled = true;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// Button width and height. The exact 480x320 screen gets 105x45 buttons and a 16 px font;
		// any other size gets 180x60 and 24 px.
		float num = 180f;
		float num2 = 60f;
		if (Screen.width == 480 && Screen.height == 320)
		{
			num = 105f;
			num2 = 45f;
			// The font size is written into the skin's button style on every call, so it follows
			// the current resolution.
			GUI.skin.button.fontSize = 16;
		}
		else
		{
			GUI.skin.button.fontSize = 24;
		}
		// Y of the bottom button row: screen height minus button height minus a 30 px margin. On
		// the small screen that is 320 - 45 - 30 = 245.
		float num3 = (float)Screen.height - num2 - 30f;
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		if (GUI.Button(new Rect(30f, num3, num, num2), "Back"))
		{
			Back();
		}
		if (GUI.Button(new Rect((float)(Screen.width / 2) - num / 2f, num3, num, num2), "Tutorial"))
		{
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(Tutorial))).enabled = true;
		}
		// Half-width next-page button whose right edge sits 20 px in from the screen edge. The
		// modulo makes page 10 wrap to 0.
		if (GUI.Button(new Rect((float)Screen.width - num / 2f - 20f, num3, num / 2f, num2), ">"))
		{
			MainMenu.ButtonSound();
			page = (page + 1) % 11;
		}
		// The previous-page button sits to its left. At 480 px wide its x is 480 - 105 - 60 = 315.
		if (GUI.Button(new Rect((float)Screen.width - num / 2f * 2f - 60f, num3, num / 2f, num2), "<"))
		{
			MainMenu.ButtonSound();
			// Each branch steps back by one, and page 0 wraps to 10. This is the mirror of the
			// modulo step on the next button.
			if (page == 0)
			{
				page = 10;
			}
			else if (page == 1)
			{
				page = 0;
			}
			else if (page == 2)
			{
				page = 1;
			}
			else if (page == 3)
			{
				page = 2;
			}
			else if (page == 4)
			{
				page = 3;
			}
			else if (page == 5)
			{
				page = 4;
			}
			else if (page == 6)
			{
				page = 5;
			}
			else if (page == 7)
			{
				page = 6;
			}
			else if (page == 8)
			{
				page = 7;
			}
			else if (page == 9)
			{
				page = 8;
			}
			else if (page == 10)
			{
				page = 9;
			}
		}
		// Map image size: 512x256, or 256x128 on the 480x320 screen. Each image is centred, for
		// example x = 240 - 128 = 112 and y = 160 - 64 = 96 on that screen.
		float num4 = 512f;
		float num5 = 256f;
		if (Screen.width == 480 && Screen.height == 320)
		{
			num4 = 256f;
			num5 = 128f;
			GUI.skin.box.fontSize = 16;
		}
		else
		{
			GUI.skin.box.fontSize = 24;
		}
		// The page test is evaluated first, so only the current page's button is drawn, using the
		// skin's "nobg" style. A click plays the sound, sets Level.map and swaps to LevelChooser.
		if (page == 0 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapMountain, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 0;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 1 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapQuarry, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 1;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 2 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapCountry, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 2;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		// Page 5 shows the factory image in both cases. When Level.GetPremium() returns 0, a click
		// opens the GetPremium component and leaves Level.map unchanged; otherwise it selects map
		// 3.
		if (page == 5)
		{
			if (Level.GetPremium() == 0)
			{
				if (GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapFactory, GUI.skin.GetStyle("nobg")))
				{
					MainMenu.ButtonSound();
					((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
					((MonoBehaviour)GetComponent(typeof(GetPremium))).enabled = true;
				}
			}
			else if (GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapFactory, GUI.skin.GetStyle("nobg")))
			{
				MainMenu.ButtonSound();
				Level.map = 3;
				((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
				((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
			}
		}
		// Page 4 selects map 6, page 3 below selects map 4, and page 6 selects map 5. The
		// page-to-map pairing therefore has to be read from these blocks rather than assumed
		// equal.
		if (page == 4 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapArmy, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 6;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 3 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapTowtruck, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 4;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 6 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapVillage, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 5;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 7 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapGarbage, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 7;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 8 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapFreeride, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 8;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 9 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapClean, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 9;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		if (page == 10 && GUI.Button(new Rect((float)(Screen.width / 2) - num4 / 2f, (float)(Screen.height / 2) - num5 / 2f, num4, num5), mapSnow, GUI.skin.GetStyle("nobg")))
		{
			MainMenu.ButtonSound();
			Level.map = 10;
			((MonoBehaviour)GetComponent(typeof(MapChooser))).enabled = false;
			((MonoBehaviour)GetComponent(typeof(LevelChooser))).enabled = true;
		}
		// Caption for the current page, placed 150 px above the bottom at button size. Its text
		// matches the image chosen above; page 5 shows "Industry" for the factory image.
		if (page == 0)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Mountain");
		}
		else if (page == 1)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Quarry");
		}
		else if (page == 2)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Countryside");
		}
		else if (page == 5)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Industry");
		}
		else if (page == 3)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Tow Truck");
		}
		else if (page == 4)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Army Missions");
		}
		else if (page == 7)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Garbage");
		}
		else if (page == 6)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Village");
		}
		else if (page == 8)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Free Ride");
		}
		else if (page == 9)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Street Clean");
		}
		else if (page == 10)
		{
			GUI.Box(new Rect((float)(Screen.width / 2) - num / 2f, (float)(Screen.height - 150), num, num2), "Snow Clean");
		}
	}

	public virtual void Main()
	{
	}
}
