/*
 * When something tagged Bullet hits this object, the bullet is destroyed, the enemy object is sent
 * an ApplyDamage message carrying damage, and an explosion is spawned at this object's position.
 */
using System;
using UnityEngine;

[Serializable]
public class destroy : MonoBehaviour
{
    public GameObject theExplosion;
    public GameObject enemy;
    public float damage;

    public virtual void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "Bullet")
        {
            GameObject bullet = collisionInfo.gameObject;
            Destroy(bullet);
            enemy.SendMessage("ApplyDamage", damage);
            Instantiate(theExplosion, transform.position, Quaternion.identity);
        }
    }
}
