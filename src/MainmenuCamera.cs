using System;
using UnityEngine;

/// <summary>
/// The main menu's camera control.
/// </summary>
[Serializable]
public class MainmenuCamera : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
