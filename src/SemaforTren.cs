/*
 * Blinks two lights together once StartLights is called. StopLights halts the blinking and
 * switches them off.
 */
using System;
using UnityEngine;

[Serializable]
public class SemaforTren : MonoBehaviour
{
	public Light light1;

	public Light light2;

	private float startTime;

	private float time;

	private int restSeconds;

	private bool start;

	public virtual void Start()
	{
		light1.intensity = 0f;
		light2.intensity = 0f;
	}

	public virtual void LateUpdate()
	{
		if (start)
		{
			time = Time.time - startTime;
			// Elapsed time modulo 2, truncated to an int, is 0 in the first second and 1 in the
			// second. For example, 3.4 s gives 1.4, then 1, so the lights are on; the blink period
			// is 2 s.
			restSeconds = (int)(time % 2f);
			if (restSeconds == 1)
			{
				light1.intensity = 8f;
				light2.intensity = 8f;
			}
			else
			{
				light1.intensity = 0f;
				light2.intensity = 0f;
			}
		}
	}

	public virtual void StartLights()
	{
		startTime = Time.time;
		start = true;
	}

	public virtual void StopLights()
	{
		start = false;
		light1.intensity = 0f;
		light2.intensity = 0f;
	}

	public virtual void Main()
	{
	}
}
