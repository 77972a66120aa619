using UnityEngine;

/// <summary>
/// The robot's attack animation: robicontrolar sends ROT inside attackRadius and ROT_not from control.
/// </summary>
[System.Serializable]
public class robi_state : MonoBehaviour
{
	public virtual void ROT ()
	{
		animation.Play ("rot");
	}

	public virtual void ROT_not ()
	{
		animation.Stop ("rot");
	}
}
