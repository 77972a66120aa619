using UnityEngine;
using System.Collections;

/// <summary>
/// The caterpillar's health; at 0 it sends destroy half a second later.
/// </summary>
[System.Serializable]
public class raupe_status1 : MonoBehaviour
{
	public float health = 10.0f;

	public virtual IEnumerator ApplyDamage (float damage)
	{
		health -= damage;
		if (health <= 0) {
			health = 0;
			yield return new WaitForSeconds (0.5f);
			SendMessage ("destroy");
		}
	}
}
