using System.Collections;
using UnityEngine;

/// <summary>
/// Landmine: when the tagged checker enters the trigger, the truck is launched, its wheels and
/// listed parts fly off as loose physics bodies, and the level is marked failed.
/// </summary>
[System.Serializable]
public class Mine : MonoBehaviour
{
	public float radius = 20f;

	public float power = 500f;

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.tag == "minechecker")
		{
			// Retagging stops the same checker from setting the mine off a second time.
			collision.tag = "Untagged";
			// Looks up the truck and wheels by scene name, so these objects must exist with
			// exactly these names.
			GameObject gameObject = GameObject.Find("truck9(Clone)") as GameObject;
			gameObject.rigidbody.velocity = new Vector3(5f, 20f, 5f);
			audio.Play();
			StartCoroutine(Particles(b: true));
			GameObject gameObject2 = GameObject.Find("WheelFL") as GameObject;
			GameObject gameObject3 = GameObject.Find("WheelFR") as GameObject;
			GameObject gameObject4 = GameObject.Find("WheelRL2") as GameObject;
			GameObject gameObject5 = GameObject.Find("WheelRR2") as GameObject;
			// Each wheel is detached before it gets its own Rigidbody so it moves on its own
			// rather than with the truck.
			gameObject2.transform.parent = null;
			gameObject2.AddComponent(typeof(Rigidbody));
			gameObject2.AddComponent(typeof(BoxCollider));
			gameObject2.rigidbody.velocity = new Vector3(-5f, 10f, 5f);
			gameObject3.transform.parent = null;
			gameObject3.AddComponent(typeof(Rigidbody));
			gameObject3.AddComponent(typeof(BoxCollider));
			gameObject3.rigidbody.velocity = new Vector3(15f, 10f, -8f);
			gameObject4.transform.parent = null;
			gameObject4.AddComponent(typeof(Rigidbody));
			gameObject4.AddComponent(typeof(BoxCollider));
			gameObject4.rigidbody.velocity = new Vector3(-1f, 15f, 15f);
			gameObject5.transform.parent = null;
			gameObject5.AddComponent(typeof(Rigidbody));
			gameObject5.AddComponent(typeof(BoxCollider));
			gameObject5.rigidbody.velocity = new Vector3(12f, 10f, -7f);
			// Every object in the truck's Exploding list is detached the same way with a random
			// velocity.
			int num = ((Exploding)gameObject.GetComponent(typeof(Exploding))).exploding.Length;
			int num2;
			for (num2 = 0; num2 < num; num2++)
			{
				((Exploding)gameObject.GetComponent(typeof(Exploding))).exploding[num2].transform.parent = null;
				((Exploding)gameObject.GetComponent(typeof(Exploding))).exploding[num2].gameObject.AddComponent(typeof(Rigidbody));
				((Exploding)gameObject.GetComponent(typeof(Exploding))).exploding[num2].gameObject.AddComponent(typeof(BoxCollider));
				((Exploding)gameObject.GetComponent(typeof(Exploding))).exploding[num2].rigidbody.velocity = new Vector3(Random.Range(-10, 10), Random.Range(5, 15), Random.Range(-10, 10));
			}
			WinFail winFail = GameObject.Find("Main").GetComponent(typeof(WinFail)) as WinFail;
			// Set before enabling WinFail so it shows a failure.
			WinFail.win = false;
			winFail.enabled = true;
		}
	}

	/// <summary>
	/// Waits one frame, then turns emission on or off for every child with a particle emitter and
	/// lets it destroy itself when done.
	/// </summary>
	public virtual IEnumerator Particles(bool b)
	{
		yield return null;
		int j = 0;
		while (j < transform.childCount)
		{
			Transform child = transform.GetChild(j);
			if ((bool)child.particleEmitter)
			{
				child.particleEmitter.emit = b;
				((ParticleAnimator)child.GetComponent(typeof(ParticleAnimator))).autodestruct = true;
			}
			j++;
		}
	}

	public virtual void Main()
	{
	}
}
