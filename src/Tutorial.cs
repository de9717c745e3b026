using System;
using UnityEngine;

/// <summary>
/// The tutorial screen, opened by MapChooser.
/// </summary>
[Serializable]
public class Tutorial : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
