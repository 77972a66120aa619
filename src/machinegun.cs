using UnityEngine;

/// <summary>
/// On machinegun2012: fires its bullet every fireDelay seconds; finishtime sends upgrade above 20
/// points and downgrade otherwise.
/// </summary>
[System.Serializable]
public class machinegun : MonoBehaviour
{
	public GameObject bullet;
	public float normalDelay = 0.5f;
	public float fastDelay = 0.2f;
	public float fireDelay = 0.5f;
	private float nextFire;

	public virtual void Update ()
	{
		if (Time.time >= nextFire) {
			Instantiate (bullet, transform.position, transform.rotation);
			nextFire = Time.time + fireDelay;
		}
	}

	// Faster rate of fire.
	public virtual void upgrade ()
	{
		fireDelay = fastDelay;
	}

	// Back to the normal rate of fire.
	public virtual void downgrade ()
	{
		fireDelay = normalDelay;
	}
}
