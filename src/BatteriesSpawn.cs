/*
 * At start, removes randomly picked batteries and rocks from the scene: two picks from batteries
 * and three from rocks.
 */
using System;
using UnityEngine;

[Serializable]
public class BatteriesSpawn : MonoBehaviour
{
    public GameObject[] batteries;
    public GameObject[] rocks;

    public virtual void Start()
    {
        // The picks are independent, so they can repeat. With five batteries and picks of 3 and 3,
        // only one battery is removed, and likewise fewer than three rocks may go.
        int firstBattery = UnityEngine.Random.Range(0, batteries.Length);
        int secondBattery = UnityEngine.Random.Range(0, batteries.Length);
        int firstRock = UnityEngine.Random.Range(0, rocks.Length);
        int secondRock = UnityEngine.Random.Range(0, rocks.Length);
        int thirdRock = UnityEngine.Random.Range(0, rocks.Length);
        UnityEngine.Object.Destroy(batteries[firstBattery]);
        UnityEngine.Object.Destroy(batteries[secondBattery]);
        UnityEngine.Object.Destroy(rocks[firstRock]);
        UnityEngine.Object.Destroy(rocks[secondRock]);
        UnityEngine.Object.Destroy(rocks[thirdRock]);
    }
}
