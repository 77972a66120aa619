/*
 * When a collider carrying raupe_status1 enters the trigger, starts its ApplyDamage coroutine with
 * damage, spawns pickup1 here, destroys fruit and plays deathSound2.
 */
using System;
using UnityEngine;

[Serializable]
public class fruit_collider1 : MonoBehaviour
{
	public GameObject fruit;

	public float damage;

	public int delay = 1;

	public AudioClip deathSound2;

	public GameObject pickup1;

	public virtual void OnTriggerEnter(Collider collider)
	{
		raupe_status1 raupe_status = (raupe_status1)collider.GetComponent(typeof(raupe_status1));
		if (raupe_status != null)
		{
			// The coroutine is started on raupe_status, so that component runs it, not this one.
			raupe_status.StartCoroutine(raupe_status.ApplyDamage(this.damage));
			Vector3 position = this.gameObject.transform.position;
			UnityEngine.Object.Instantiate(this.pickup1, position, this.pickup1.transform.rotation);
			UnityEngine.Object.Destroy(fruit);
			audio.PlayOneShot(deathSound2);
		}
	}
}
