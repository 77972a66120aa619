using UnityEngine;

[System.Serializable]
public class ao : MonoBehaviour
{
		void OnCollisionEnter (Collision collisionInfo){
				// Each collision with a Bullet-tagged object destroys that bullet.
				if (collisionInfo.gameObject.tag == "Bullet") {
					GameObject bullet = collisionInfo.gameObject;
					GameObject.Destroy(bullet);
				}
		}
}
