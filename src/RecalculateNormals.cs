/*
 * Component whose Start and Main bodies are empty, so it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class RecalculateNormals : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
