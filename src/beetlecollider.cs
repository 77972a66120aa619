/*
 * When a collider carrying beetle_state enters this trigger, finds the "gui"-tagged object and
 * passes damage to its gui ApplyDamage. Other colliders are ignored.
 */
using UnityEngine;

[System.Serializable]
public class beetlecollider : MonoBehaviour
{

		public GameObject fruit;
		public int damage;
		public int delay = 1;
		public GameObject pickup1;
	
		void OnTriggerEnter (Collider collider){
		beetle_state beetleState = (beetle_state) collider.GetComponent(typeof(beetle_state));
		
		if (beetleState == null)
			return;
		               
		               // Apply damage.
		GameObject guiObject = GameObject.FindWithTag("gui");
		gui guiStatus = (gui) guiObject.GetComponent(typeof(gui));
		if(guiStatus== null)
			return;
		
		guiStatus.ApplyDamage(damage);
		
		}
}
