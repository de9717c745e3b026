using System;
using UnityEngine;

/// <summary>
/// The premium offer, opened by MapChooser's Industry page without premium.
/// </summary>
[Serializable]
public class GetPremium : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
