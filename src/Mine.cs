/*
 * Blows up the truck when a collider tagged minechecker enters this mine's trigger. The truck is
 * thrown upward, and its four named wheels and every part listed in its Exploding component are
 * unparented and given their own physics. The mine then plays its sound and particles, and WinFail
 * on the Main object is enabled with win set to false.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Mine : MonoBehaviour
{
	public float radius = 20f;

	public float power = 500f;

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.tag == "minechecker")
		{
			// Retagging to Untagged stops later entries by the same collider from passing the tag
			// test, so the blast runs once for it.
			collision.tag = "Untagged";
			// The truck is looked up by name; Unity appends "(Clone)" to instantiated objects.
			GameObject truck = GameObject.Find("truck9(Clone)");
			truck.rigidbody.velocity = new Vector3(5f, 20f, 5f);
			audio.Play();
			StartCoroutine(Particles(emit: true));
			GameObject wheelFL = GameObject.Find("WheelFL");
			GameObject wheelFR = GameObject.Find("WheelFR");
			GameObject wheelRL = GameObject.Find("WheelRL2");
			GameObject wheelRR = GameObject.Find("WheelRR2");
			// Each wheel is unparented so it stops following the truck, then gets a Rigidbody and
			// BoxCollider so the velocity set next moves it on its own.
			wheelFL.transform.parent = null;
			wheelFL.AddComponent(typeof(Rigidbody));
			wheelFL.AddComponent(typeof(BoxCollider));
			wheelFL.rigidbody.velocity = new Vector3(-5f, 10f, 5f);
			wheelFR.transform.parent = null;
			wheelFR.AddComponent(typeof(Rigidbody));
			wheelFR.AddComponent(typeof(BoxCollider));
			wheelFR.rigidbody.velocity = new Vector3(15f, 10f, -8f);
			wheelRL.transform.parent = null;
			wheelRL.AddComponent(typeof(Rigidbody));
			wheelRL.AddComponent(typeof(BoxCollider));
			wheelRL.rigidbody.velocity = new Vector3(-1f, 15f, 15f);
			wheelRR.transform.parent = null;
			wheelRR.AddComponent(typeof(Rigidbody));
			wheelRR.AddComponent(typeof(BoxCollider));
			wheelRR.rigidbody.velocity = new Vector3(12f, 10f, -7f);
			int count = ((Exploding)truck.GetComponent(typeof(Exploding))).exploding.Length;
			// Every Exploding part gets the same treatment with a random velocity. The integer
			// Random.Range excludes its maximum, so x and z fall in -10..9 and y in 5..14.
			for (int i = 0; i < count; i++)
			{
				((Exploding)truck.GetComponent(typeof(Exploding))).exploding[i].transform.parent = null;
				((Exploding)truck.GetComponent(typeof(Exploding))).exploding[i].gameObject.AddComponent(typeof(Rigidbody));
				((Exploding)truck.GetComponent(typeof(Exploding))).exploding[i].gameObject.AddComponent(typeof(BoxCollider));
				((Exploding)truck.GetComponent(typeof(Exploding))).exploding[i].rigidbody.velocity = new Vector3(Random.Range(-10, 10), Random.Range(5, 15), Random.Range(-10, 10));
			}
			WinFail winFail = GameObject.Find("Main").GetComponent(typeof(WinFail)) as WinFail;
			// The static win flag is set before the WinFail component is enabled.
			WinFail.win = false;
			winFail.enabled = true;
		}
	}

	public virtual IEnumerator Particles(bool emit)
	{
		// Waits one frame. It then sets emit on each child that has a legacy particle emitter and
		// turns on autodestruct, so those emitter objects are destroyed once their particles are
		// gone.
		yield return null;
		int j = 0;
		while (j < transform.childCount)
		{
			Transform child = transform.GetChild(j);
			if (child.particleEmitter)
			{
				child.particleEmitter.emit = emit;
				((ParticleAnimator)child.GetComponent(typeof(ParticleAnimator))).autodestruct = true;
			}
			j++;
		}
	}

	public virtual void Main()
	{
	}
}
