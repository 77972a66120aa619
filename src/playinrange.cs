/*
 * Each frame looks up the object tagged Player and measures its distance; on entering spawnRange
 * it spawns theExplosion and plays the still animation and attackSound, and the animation stops
 * when the player is out of range.
 */
using System;
using UnityEngine;

[Serializable]
public class playinrange : MonoBehaviour
{
	public GameObject theExplosion;

	public float spawnRange = 5f;

	public Transform target;

	private bool outsideRange = true;

	private Vector3 distanceToPlayer;

	public AudioClip attackSound;

	public virtual void Update()
	{
		GameObject player = GameObject.FindWithTag("Player");
		if (player != null)
		{
			target = player.transform;
			TARGET();
		}
		else
		{
			// With no player, TARGET is not called, so outsideRange keeps its last value.
			target = null;
		}
	}

	public virtual void TARGET()
	{
		if (target)
		{
			distanceToPlayer = transform.position - target.position;
		}
		// The explosion and its sound go off once each time the player comes inside spawnRange.
		if (distanceToPlayer.magnitude < spawnRange)
		{
			if (outsideRange)
			{
				UnityEngine.Object.Instantiate(theExplosion, transform.position, Quaternion.identity);
				animation.Play("still");
				outsideRange = false;
				audio.PlayOneShot(attackSound);
			}
		}
		else
		{
			animation.Stop("still");
			outsideRange = true;
		}
	}
}
