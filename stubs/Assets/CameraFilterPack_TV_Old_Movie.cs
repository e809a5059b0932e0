// Stands in for the old movie camera filter: scripts only switch it on and off.
using UnityEngine;

public class CameraFilterPack_TV_Old_Movie : MonoBehaviour
{
}
