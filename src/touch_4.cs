/*
 * Moves this object under a finger whose touch begins or moves over this object's own collider
 * within 50 units. Each such touch is reported by sending touch4 to the object named check_touch.
 * destroy and right tint it yellow, and destroy also spawns explosion and sound prefabs at its
 * position.
 */
using UnityEngine;

public class touch_4 : MonoBehaviour {
	
    public GameObject theExplosion;
	public GameObject thesounds;
 	public AudioClip audioClip;
	
	public  int speed;
	
	
	public virtual void Update () { 
		for (int i = 0; i < Input.touches.Length; i++) {
			Touch touch = Input.touches[i];
			Vector3 position = Camera.main.ScreenToWorldPoint(touch.position);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 50) && hit.collider.gameObject == gameObject) {
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) {  
					
					GameObject.Find("check_touch").SendMessage("touch4");
					Vector3 objectScreenPos = Camera.main.transform.InverseTransformPoint(0, 0, 0); 					
					
					transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, objectScreenPos.z - 0.5f));
				}
			}
		}
	}
	
	 
	
	public virtual void destroy(){
		renderer.material.color = Color.yellow;
		
		Instantiate (theExplosion , transform.position , Quaternion.identity);
		Instantiate (thesounds , transform.position , Quaternion.identity);

		// Removes only this script component, so the object stays in the scene but no longer
		// follows touches.
		Destroy(this);
	}
	
	public virtual void right(){
		
		renderer.material.color = Color.yellow;
	}
}
