/*
 * Removes its own game object whenever its public destroy method is called.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyraupe : MonoBehaviour
{
    public virtual void destroy()
    {
        Destroy(gameObject);
    }
}
