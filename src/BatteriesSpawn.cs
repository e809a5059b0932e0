using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Removes two batteries and three rocks at random on start.
/// </summary>
[Serializable]
public class BatteriesSpawn : MonoBehaviour
{
    public GameObject[] batteries;
    public GameObject[] rocks;

    public virtual void Start()
    {
        // Picks can repeat, so fewer than two batteries or three rocks may be removed; empty
        // arrays throw on indexing.
        int firstBattery = UnityEngine.Random.Range(0, Extensions.get_length(batteries));
        int secondBattery = UnityEngine.Random.Range(0, Extensions.get_length(batteries));
        int firstRock = UnityEngine.Random.Range(0, Extensions.get_length(rocks));
        int secondRock = UnityEngine.Random.Range(0, Extensions.get_length(rocks));
        int thirdRock = UnityEngine.Random.Range(0, Extensions.get_length(rocks));
        UnityEngine.Object.Destroy(batteries[firstBattery]);
        UnityEngine.Object.Destroy(batteries[secondBattery]);
        UnityEngine.Object.Destroy(rocks[firstRock]);
        UnityEngine.Object.Destroy(rocks[secondRock]);
        UnityEngine.Object.Destroy(rocks[thirdRock]);
    }
}
