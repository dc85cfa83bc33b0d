/*
 * Global orientation enum with implicit values: Portrait zero and LandScape one.
 */
using UnityEngine;

public enum UniWebViewOrientation {
    Portrait,
    LandScape
}
