/*
 * Declares an empty serializable component with no fields or behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class Exit : MonoBehaviour {
}
