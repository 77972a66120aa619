/*
 * Waits delay seconds, spawns the paff object at this object's position using paff's own rotation,
 * and then removes this object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class destroy_paff : MonoBehaviour
{
    public GameObject paff;
    public float delay;

    public virtual IEnumerator Start()
    {
        float delay_time = delay;
        yield return new WaitForSeconds(delay_time);
        Vector3 itemLocation = gameObject.transform.position;
        Instantiate(paff, itemLocation, paff.transform.rotation);
        Destroy(gameObject);
    }
}
