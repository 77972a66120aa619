using UnityEngine;

/// <summary>
/// On the object named gun: a wrong word piece (collid_5) reloads the level.
/// </summary>
[System.Serializable]
public class gun : MonoBehaviour
{
	// Reloads the level that is loaded now.
	public virtual void loadlvl ()
	{
		Application.LoadLevel (Application.loadedLevel);
	}
}
