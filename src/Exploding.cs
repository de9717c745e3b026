using System;
using UnityEngine;

/// <summary>
/// On the truck: the parts that Mine throws loose.
/// </summary>
[Serializable]
public class Exploding : MonoBehaviour
{
	public Transform[] exploding;

	public virtual void Main()
	{
	}
}
