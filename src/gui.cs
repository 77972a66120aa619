using UnityEngine;

/// <summary>
/// The HUD on the object tagged gui: it holds the player's health and shows it.
/// </summary>
[System.Serializable]
public class gui : MonoBehaviour
{
	public float health = 10.0f;

	public virtual void ApplyDamage (float damage)
	{
		health -= damage;
	}

	public virtual void OnGUI ()
	{
		GUI.Box (new Rect (10, 10, 120, 25), "health: " + health);
	}
}
