// Stands in for the noise and grain image effect on a camera: scripts only switch it on and off.
using UnityEngine;

public class NoiseAndGrain : MonoBehaviour
{
}
