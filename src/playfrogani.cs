/*
 * Plays the frog_Idle animation on a loop, at a speed scaled by the current frame time.
 */
using UnityEngine;

[System.Serializable]
public class playfrogani : MonoBehaviour
{
	public virtual void Main ()
	{
		animation["frog_Idle"].speed = 200 * Time.deltaTime;
		animation.wrapMode=WrapMode.Loop;
		animation.Play("frog_Idle");
	}
	
	
}
