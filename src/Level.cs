using System;
using UnityEngine;

/// <summary>
/// The game's state: the chosen map and level, which outlive scene loads, and the settings and
/// progress saved through PlayerPrefs.
/// </summary>
[Serializable]
public class Level : MonoBehaviour
{
	/// <summary>
	/// Map index: Mountain 0, Quarry 1, Farm 2, Docks 3, Towtruck 4, Village 5, Army 6, Garbage 7,
	/// Free Ride 8, Clean 9, Snow 10.
	/// </summary>
	[NonSerialized]
	public static int map;

	/// <summary>
	/// Level within the map, counted from 0.
	/// </summary>
	[NonSerialized]
	public static int currentLevel;

	/// <summary>
	/// The saved purchase flag; nothing in this code buys premium.
	/// </summary>
	public static int GetPremium()
	{
		return PlayerPrefs.GetInt("Premium");
	}

	/// <summary>
	/// Steering mode: 0 Accelerometer, 1 Buttons.
	/// </summary>
	public static int GetDrivemode()
	{
		return PlayerPrefs.GetInt("Drivemode");
	}

	public static void SetDrivemode(int mode)
	{
		PlayerPrefs.SetInt("Drivemode", mode);
	}

	/// <summary>
	/// The in-game options' save of the steering mode.
	/// </summary>
	public static void SetOptions(int mode)
	{
		SetDrivemode(mode);
	}

	public static float GetSens()
	{
		return PlayerPrefs.GetFloat("Sens");
	}

	public static void SetSens(float sens)
	{
		PlayerPrefs.SetFloat("Sens", sens);
	}

	public static int GetMountain()
	{
		return PlayerPrefs.GetInt("Mountain");
	}

	public static void SetMountain(int progress)
	{
		PlayerPrefs.SetInt("Mountain", progress);
	}

	public static int GetQuarry()
	{
		return PlayerPrefs.GetInt("Quarry");
	}

	public static void SetQuarry(int progress)
	{
		PlayerPrefs.SetInt("Quarry", progress);
	}

	public static int GetFarm()
	{
		return PlayerPrefs.GetInt("Farm");
	}

	public static void SetFarm(int progress)
	{
		PlayerPrefs.SetInt("Farm", progress);
	}

	public static int GetDocks()
	{
		return PlayerPrefs.GetInt("Docks");
	}

	public static void SetDocks(int progress)
	{
		PlayerPrefs.SetInt("Docks", progress);
	}

	public static int GetTowtruck()
	{
		return PlayerPrefs.GetInt("Towtruck");
	}

	public static void SetTowtruck(int progress)
	{
		PlayerPrefs.SetInt("Towtruck", progress);
	}

	public static int GetVillage()
	{
		return PlayerPrefs.GetInt("Village");
	}

	public static void SetVillage(int progress)
	{
		PlayerPrefs.SetInt("Village", progress);
	}

	public static int GetArmy()
	{
		return PlayerPrefs.GetInt("Army");
	}

	public static void SetArmy(int progress)
	{
		PlayerPrefs.SetInt("Army", progress);
	}

	public static int GetGarbage()
	{
		return PlayerPrefs.GetInt("Garbage");
	}

	public static void SetGarbage(int progress)
	{
		PlayerPrefs.SetInt("Garbage", progress);
	}

	public static int GetClean()
	{
		return PlayerPrefs.GetInt("Clean");
	}

	public static void SetClean(int progress)
	{
		PlayerPrefs.SetInt("Clean", progress);
	}

	public static int GetSnow()
	{
		return PlayerPrefs.GetInt("Snow");
	}

	public static void SetSnow(int progress)
	{
		PlayerPrefs.SetInt("Snow", progress);
	}

	public virtual void Main()
	{
	}
}
