/*
 * Declares two serializable enums: the three axes X, Y, Z, and seven touch-control states.
 */
using System;

[Serializable]
public enum ConstraintAxis {
    X,
    Y,
    Z
}

[Serializable]
public enum ControlState {
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers
}
