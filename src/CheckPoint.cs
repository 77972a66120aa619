/*
 * Keeps one active checkpoint in a static field that all instances share. Entering a trigger hands
 * the active state from the previous checkpoint to this one, through hooks that subclasses can
 * override.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Environment Props/CheckPt")]
public class CheckPoint : MonoBehaviour
{
	[System.NonSerialized]
	public static CheckPoint isActivePt;

	public CheckPoint firstPt=null;
	
	
	public virtual void Start ()
	{
		// Every instance assigns its own firstPt here, so the value from whichever Start runs last
		// wins.
		isActivePt = firstPt;
		if (isActivePt == this)
			BeActive ();
	}
	
	
	public virtual void OnTriggerEnter ()
	{
		if (isActivePt != this) {
			isActivePt.BeInactive ();
			isActivePt = this;
			BeActive ();
		}
	}


	
	public virtual void BeActive ()
	{
	}
	
	
	public virtual void BeInactive ()
	{
	}
	
	
}
