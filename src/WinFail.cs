/*
 * Draws the end-of-run panel with Unity's immediate-mode GUI, choosing a win or fail layout from
 * the static win flag, which is set outside this class. On the first OnGUI pass, it may show an
 * interstitial ad for non-premium players. On a win, that same pass also advances the stored
 * progress count for the current map. Each button sets Time.timeScale back to 1 and then loads
 * scene 0, reloads the current scene, or opens a share link. Start only clears the static gas
 * counter.
 */
using System;
using UnityEngine;

[Serializable]
public class WinFail : MonoBehaviour
{
	public GUISkin mySkin;

	[NonSerialized]
	public static bool win;

	[NonSerialized]
	public static int gas;

	public Texture2D winTexture;

	public Texture2D failTexture;

	/// <summary>
	/// OnGUI can run several times per frame, so this flag keeps the ad and the progress update to
	/// the first pass of this component.
	/// </summary>
	private bool doneOnce;

	public Texture2D twitter;

	public Texture2D facebook;

	public Texture2D google;

	public virtual void Start()
	{
		gas = 0;
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// A 500x300 box centred on screen; on a 480x320 screen it starts at (-10, 10), slightly
		// off the left edge.
		Rect screenRect = new Rect((float)(Screen.width / 2 - 250), (float)(Screen.height / 2 - 150), 500f, 300f);
		GUI.Box(screenRect, string.Empty);
		((CarInput)GameObject.Find("Main").GetComponent(typeof(CarInput))).DisableGui(false);
		float buttonWidth = 180f;
		float buttonHeight = 60f;
		// Only an exact 480x320 screen gets 105x45 buttons; the font size is written into the
		// shared skin's button style, so it also affects other GUI drawn with mySkin.
		if (Screen.width == 480 && Screen.height == 320)
		{
			buttonWidth = 105f;
			buttonHeight = 45f;
			GUI.skin.button.fontSize = 16;
		}
		else
		{
			GUI.skin.button.fontSize = 24;
		}
		// Each row is a sixth of the box, 50 px for a height of 300, so buttons are centred 150
		// and 250 px below the top and the share icons sit at 300, the bottom edge.
		float rowHeight = screenRect.height / 6f;
		if (win)
		{
			if (!doneOnce)
			{
				// The ad needs both an available ad and a premium value of 0.
				if (HeyzapLib.isInterstitialAdAvailable() && Level.GetPremium() == 0)
				{
					HeyzapLib.showInterstitialAd();
				}
				doneOnce = true;
				int progress;
				// For each map, the stored count plus one is saved only if it is below 11, so it
				// stops at 10: a stored 10 becomes 11 and is dropped. A map value with no branch
				// here, such as 8, saves nothing.
				if (Level.map == 0)
				{
					progress = Level.GetMountain();
					progress++;
					if (progress < 11)
					{
						Level.SetMountain(progress);
					}
				}
				else if (Level.map == 1)
				{
					progress = Level.GetQuarry();
					progress++;
					if (progress < 11)
					{
						Level.SetQuarry(progress);
					}
				}
				else if (Level.map == 2)
				{
					progress = Level.GetFarm();
					progress++;
					if (progress < 11)
					{
						Level.SetFarm(progress);
					}
				}
				else if (Level.map == 3)
				{
					progress = Level.GetDocks();
					progress++;
					if (progress < 11)
					{
						Level.SetDocks(progress);
					}
				}
				else if (Level.map == 4)
				{
					progress = Level.GetTowtruck();
					progress++;
					if (progress < 11)
					{
						Level.SetTowtruck(progress);
					}
				}
				else if (Level.map == 5)
				{
					progress = Level.GetVillage();
					progress++;
					if (progress < 11)
					{
						Level.SetVillage(progress);
					}
				}
				else if (Level.map == 6)
				{
					progress = Level.GetArmy();
					progress++;
					if (progress < 11)
					{
						Level.SetArmy(progress);
					}
				}
				else if (Level.map == 7)
				{
					progress = Level.GetGarbage();
					progress++;
					if (progress < 11)
					{
						Level.SetGarbage(progress);
					}
				}
				else if (Level.map == 9)
				{
					progress = Level.GetClean();
					progress++;
					if (progress < 11)
					{
						Level.SetClean(progress);
					}
				}
				else if (Level.map == 10)
				{
					progress = Level.GetSnow();
					progress++;
					if (progress < 11)
					{
						Level.SetSnow(progress);
					}
				}
			}
			// The header texture is drawn at its own pixel size, centred horizontally and 20 px
			// above the box.
			GUI.DrawTexture(new Rect(screenRect.x + screenRect.width / 2f - winTexture.width / 2, screenRect.y - 20f, (float)winTexture.width, (float)winTexture.height), winTexture, ScaleMode.StretchToFill, true);
			if (GUI.Button(new Rect(screenRect.width / 2f - buttonWidth / 2f + screenRect.x, rowHeight * 3f - buttonHeight / 2f + screenRect.y, buttonWidth, buttonHeight), "Choose Level"))
			{
				Time.timeScale = 1f;
				// The flag is static, so it survives the load of scene index 0.
				MainMenu.chooseLevel = true;
				Application.LoadLevel(0);
			}
			// There is no Next Level button from level 10 (index 9), the last, onwards.
			if (Level.currentLevel < 9 && GUI.Button(new Rect(screenRect.width / 2f - buttonWidth / 2f + screenRect.x, rowHeight * 5f - buttonHeight / 2f + screenRect.y, buttonWidth, buttonHeight), "Next Level"))
			{
				Time.timeScale = 1f;
				// Statics persist across scene loads, so the reloaded scene sees the incremented
				// level.
				Level.currentLevel++;
				Application.LoadLevel(Application.loadedLevel);
			}
			// The share buttons need the skin to define customStyles 9, 10 and 11, or indexing
			// fails.
			if (GUI.Button(new Rect(screenRect.x + 50f, rowHeight * 6f + screenRect.y, 100f, 25f), facebook, GUI.skin.customStyles[9]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("http://www.facebook.com/sharer/sharer.php?s=100&p[url]=https://play.google.com/store/apps/details?id=YOUR_APP_ID&p[images][0]=http://www.publisher.example/wp-content/uploads/2013/05/icon-193-120x120.png&p[title]=Truck%20Driver%203D&p[summary]=");
			}
			if (GUI.Button(new Rect(screenRect.x + 190f, rowHeight * 6f + screenRect.y, 100f, 25f), twitter, GUI.skin.customStyles[10]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("http://twitter.com/home?status=Truck%20Driver%203D%20-%20https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}
			if (GUI.Button(new Rect(screenRect.x + 330f, rowHeight * 6f + screenRect.y, 100f, 25f), google, GUI.skin.customStyles[11]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}
		}
		else
		{
			// A failed run shows the same one-time ad but saves no progress.
			if (!doneOnce)
			{
				if (HeyzapLib.isInterstitialAdAvailable() && Level.GetPremium() == 0)
				{
					HeyzapLib.showInterstitialAd();
				}
				doneOnce = true;
			}
			GUI.DrawTexture(new Rect(screenRect.x + screenRect.width / 2f - failTexture.width / 2, screenRect.y - 20f, (float)failTexture.width, (float)failTexture.height), failTexture, ScaleMode.StretchToFill, true);
			// Map 6 shows the mine message; every other map shows the fuel message.
			if (Level.map != 6)
			{
				GUI.Label(new Rect((float)(Screen.width / 2 - 125), (float)(Screen.height / 2 - 80), 250f, 60f), "You ran out of fuel!");
			}
			else
			{
				GUI.Label(new Rect((float)(Screen.width / 2 - 125), (float)(Screen.height / 2 - 80), 250f, 60f), "You've touched an explosive mine!");
			}
			if (GUI.Button(new Rect(screenRect.width / 2f - buttonWidth / 2f + screenRect.x, rowHeight * 3f - buttonHeight / 2f + screenRect.y, buttonWidth, buttonHeight), "Choose Level"))
			{
				Time.timeScale = 1f;
				MainMenu.chooseLevel = true;
				Application.LoadLevel(0);
			}
			if (GUI.Button(new Rect(screenRect.width / 2f - buttonWidth / 2f + screenRect.x, rowHeight * 5f - buttonHeight / 2f + screenRect.y, buttonWidth, buttonHeight), "Retry"))
			{
				Time.timeScale = 1f;
				// Retry reloads the same scene without changing currentLevel.
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(screenRect.x + 50f, rowHeight * 6f + screenRect.y, 100f, 25f), facebook, GUI.skin.customStyles[9]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("http://www.facebook.com/sharer/sharer.php?s=100&p[url]=https://play.google.com/store/apps/details?id=YOUR_APP_ID&p[images][0]=http://www.publisher.example/wp-content/uploads/2013/05/icon-193-120x120.png&p[title]=Truck%20Driver%203D&p[summary]=");
			}
			if (GUI.Button(new Rect(screenRect.x + 190f, rowHeight * 6f + screenRect.y, 100f, 25f), twitter, GUI.skin.customStyles[10]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("http://twitter.com/home?status=Truck%20Driver%203D%20-%20https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}
			if (GUI.Button(new Rect(screenRect.x + 330f, rowHeight * 6f + screenRect.y, 100f, 25f), google, GUI.skin.customStyles[11]))
			{
				Time.timeScale = 1f;
				Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			}
		}
	}

	public virtual void Main()
	{
	}
}
