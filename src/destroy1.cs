/*
 * Defines a component whose Start and Update callbacks are both empty.
 */
using System;
using UnityEngine;

[Serializable]
public class destroy1 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
