using System;
using UnityEngine;

[Serializable]
public class playinrange : MonoBehaviour
{
	public GameObject theExplosion;

	public float spawnRange;

	public Transform target;

	private bool outsideRange;

	private Vector3 distanceToPlayer;

	public AudioClip attackSound;

	public playinrange()
	{
		spawnRange = 5f;
		outsideRange = true;
	}

	public virtual void Update()
	{
		GameObject gameObject = (GameObject)null;
		gameObject = GameObject.FindWithTag("Player");
		if (gameObject != (UnityEngine.Object)null)
		{
			target = gameObject.transform;
			// target is looked up every frame, so a replaced Player is found again.
			TARGET();
		}
		else
		{
			target = (Transform)null;
		}
	}

	public virtual void TARGET()
	{
		if ((bool)target)
		{
			distanceToPlayer = transform.position - target.position;
		}
		// While the player stays inside spawnRange, this runs every frame, spawning an explosion
		// and replaying the sound each time.
		if (!((double)distanceToPlayer.magnitude >= (double)spawnRange))
		{
			UnityEngine.Object.Instantiate(theExplosion, transform.position, Quaternion.identity);
			animation.Play("still");
			outsideRange = false;
			audio.PlayOneShot(attackSound);
		}
		else
		{
			animation.Stop("still");
			outsideRange = true;
		}
	}

	public virtual void Main()
	{
	}
}
