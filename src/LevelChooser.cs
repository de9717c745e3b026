using System;
using UnityEngine;

/// <summary>
/// Level choice for the map in Level.map, opened by MapChooser.
/// </summary>
[Serializable]
public class LevelChooser : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
