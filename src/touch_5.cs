/*
 * Lets a finger drag this object. Each touch that begins or moves over this object's own collider,
 * within 50 units, sends touch5 to check_touch and places the object under the finger. right tints
 * it grey. destroy is a coroutine that tints it grey, waits one second, then spawns explosion and
 * sound prefabs and removes this component.
 */
using UnityEngine;
using System.Collections;

public class touch_5 : MonoBehaviour {
	
    public GameObject theExplosion;
	public GameObject thesounds;
 	public AudioClip audioClip;
	public GameObject sparkleEmitter;
	public int speed;
	
	
	public virtual void Update () { 
		for (int i = 0; i < Input.touches.Length; i++) {
			Touch touch = Input.touches[i];
			Vector3 position = Camera.main.ScreenToWorldPoint(touch.position);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 50) && hit.collider.gameObject == gameObject) {
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) {  
					
					GameObject.Find("check_touch").SendMessage("touch5");
					Vector3 objectScreenPos = Camera.main.transform.InverseTransformPoint(0, 0, 0); 					
					
					transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, objectScreenPos.z - 0.5f));
				}
			}
		}
	}
	
	 
	
	public virtual IEnumerator destroy(){
		renderer.material.color = Color.grey;
		// Suspends only this coroutine for one second of scaled time, and the touch dragging in
		// Update keeps running meanwhile.
		yield return new WaitForSeconds (1);
		 
		
		Instantiate (theExplosion , transform.position , Quaternion.identity);
		Instantiate (thesounds , transform.position , Quaternion.identity);

		Destroy(this);
	}
	
	public virtual void right(){
		
		renderer.material.color = Color.grey;
	}
}
