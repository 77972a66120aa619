/*
 * On Start, runs a coroutine that waits delay seconds and then destroys the fruit object, which
 * need not be this one.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class destroyobject : MonoBehaviour
{
    public GameObject fruit;
    public float delay;

    public virtual void Start()
    {
        StartCoroutine(destroy());
    }

    public virtual IEnumerator destroy()
    {
        yield return new WaitForSeconds(delay);
        Destroy(fruit);
    }
}
