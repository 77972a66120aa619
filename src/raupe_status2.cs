using UnityEngine;
using System.Collections;

/// <summary>
/// The caterpillar eating bad fruit: it plays eat for a second, and the fruit shrinks it.
/// </summary>
[System.Serializable]
public class raupe_status2 : MonoBehaviour
{
	public virtual IEnumerator EAT ()
	{
		animation.Play ("eat");
		yield return new WaitForSeconds (1);
		animation.Stop ("eat");
	}

	// Halves the caterpillar's scale.
	public virtual void SHRINK ()
	{
		transform.localScale = transform.localScale * 0.5f;
	}
}
