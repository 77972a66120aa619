/*
 * When a collider carrying raupe_status2 enters this trigger, it runs that player's EAT coroutine,
 * waits delay seconds, shrinks the player and applies damage through the object tagged gui. It
 * then plays a sound, spawns a pickup at this position and destroys the fruit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fruitcolliderbad : MonoBehaviour
{
    public GameObject fruit;
    public int damage;
    public int delay = 1;
    public AudioClip deathSound2;
    public GameObject pickup1;

    public virtual void Update()
    {
        // Removes the fruit whenever time is paused.
        if (Time.timeScale == 0)
            Destroy(fruit);
    }

    public virtual IEnumerator OnTriggerEnter(Collider collider)
    {
        raupe_status2 playerStatus = (raupe_status2)collider.GetComponent(typeof(raupe_status2));
if (playerStatus == null)
            yield break;
        playerStatus.StartCoroutine_Auto(playerStatus.EAT());
yield return new WaitForSeconds(delay);
        
playerStatus.SHRINK();
   GameObject guiobject = GameObject.FindWithTag("gui");
        gui guiStatus = (gui)guiobject.GetComponent(typeof(gui));
        if (guiStatus == null)
            yield break;
guiStatus.ApplyDamage(damage);
        
audio.PlayOneShot(deathSound2);
        
        Vector3 itemLocation = gameObject.transform.position;
        
    Instantiate(pickup1, itemLocation, pickup1.transform.rotation);
        
         Destroy(fruit);
    }
}
