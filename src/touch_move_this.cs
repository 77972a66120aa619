/*
 * Lets touches drag this object. Each touch began or moved over it moves the object under the
 * finger, as long as a ray within 50 units hits it.
 */
using UnityEngine;

[System.Serializable]
public class touch_move_this : MonoBehaviour
{
	public virtual void Update ()
	{
		for (int i = 0; i < Input.touches.Length; i++) {
			Touch touch = Input.touches [i];
			Vector3 wantedPos = Camera.main.ScreenToWorldPoint (new Vector3 (touch.position.x, touch.position.y, Camera.main.nearClipPlane));

			Ray ray = Camera.main.ScreenPointToRay (touch.position);
			RaycastHit hit;
			Vector3 vec;
	
			if (Physics.Raycast (ray, out hit, 50)) {
				if (hit.collider.gameObject == gameObject) {
					if (touch.phase == TouchPhase.Began || (touch.phase == TouchPhase.Moved)) {

						// The z of the world origin in camera space is its depth along the view.
						// The object is placed 0.5 units nearer the camera than that depth.
						vec = Camera.main.transform.InverseTransformPoint (0, 0, 0);
						transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (touch.position.x, touch.position.y, vec.z - 0.5f));
					}
				}
			}
		}
	}
	
	
}
