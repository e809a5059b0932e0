// Stands in for the colour noise camera filter: scripts only switch it on and off.
using UnityEngine;

public class CameraFilterPack_Color_Noise : MonoBehaviour
{
}
