using System;
using UnityEngine;

/// <summary>
/// The truck's input on the level's "Main" object; Escape pauses the game.
/// </summary>
[Serializable]
public class CarInput : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0f;
			DisableGui(false);
			// Cleared so the press that opens the pause menu cannot close it.
			PauseMenu.canPressBack = false;
			((MonoBehaviour)GetComponent(typeof(PauseMenu))).enabled = true;
		}
	}

	/// <summary>
	/// True puts the controls back on, false takes them off.
	/// </summary>
	public virtual void DisableGui(bool enable)
	{
		enabled = enable;
	}

	public virtual void Main()
	{
	}
}
