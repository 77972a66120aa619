/*
 * Serializable pair of a display label and a scene name.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ControllerScene
{
    public String label;
    public String controlScene;
}
