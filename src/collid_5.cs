/*
 * Pulses this object's color between grey and white, and reacts to collisions by the other
 * object's name. A hit by "5" spawns sparkles, greys the color, plays a clip, and sends "w_5" to
 * the object named "gun". It then removes this component. A hit by "1" to "4" spawns explosion and
 * sound prefabs and sends "loadlvl" to "gun". It also destroys the object tagged "wort". Any other
 * name does nothing.
 */
using UnityEngine;

[System.Serializable]
public class collid_5 : MonoBehaviour
{
	public GameObject theExplosion;

	public GameObject thesounds;

	public GameObject item5;

	public GameObject sparkleEmitter;

	public AudioClip audioClip;

	private Color colorStart =Color.grey;

	private Color colorEnd =Color.white;

	public float duration =1f;

	
	public virtual void Update ()
	{
		// PingPong runs from 0 to duration and back, so t moves between 0 and 1. With a duration
		// of 1, a time of 1.5 gives t = 0.5.
		float t =Mathf.PingPong(Time.time, duration) / duration;
		renderer.material.color = Color.Lerp (colorStart, colorEnd, t);
	}
	
	
	public virtual void OnCollisionEnter (Collision theCollision)
	{
		// This lookup runs on every collision, before the name is checked.
		GameObject item =GameObject.FindWithTag("wort");
		if (theCollision.gameObject.name == "5") {
			Instantiate (sparkleEmitter, transform.position, Quaternion.identity);
			renderer.material.color =Color.grey;
			audio.PlayOneShot (audioClip);
			GameObject.Find ("gun").SendMessage ("w_5");
			// Only this script is destroyed. Update then stops overwriting the grey color, and
			// later collisions are ignored.
			Destroy (this);
		} else if (theCollision.gameObject.name == "4") {
			Debug.Log("no");
			Instantiate (theExplosion, transform.position, Quaternion.identity);
			Instantiate(thesounds, transform.position, Quaternion.identity);
			GameObject.Find("gun").SendMessage("loadlvl");
			Destroy (item);
		} else if (theCollision.gameObject.name=="2") {
			Debug.Log("no");
			Instantiate (theExplosion, transform.position, Quaternion.identity);
			Instantiate(thesounds, transform.position, Quaternion.identity);
			GameObject.Find("gun").SendMessage("loadlvl");
			Destroy (item);
		} else if (theCollision.gameObject.name=="1") {
			Debug.Log("no");
			Instantiate (theExplosion, transform.position, Quaternion.identity);
			Instantiate(thesounds, transform.position, Quaternion.identity);
			GameObject.Find("gun").SendMessage("loadlvl");
			Destroy (item);
		} else if (theCollision.gameObject.name=="3") {
			Debug.Log("no");
			Instantiate (theExplosion, transform.position, Quaternion.identity);
			Instantiate(thesounds, transform.position, Quaternion.identity);
			GameObject.Find("gun").SendMessage("loadlvl");
			Destroy (item);
		}
	}
	
	
}
