/*
 * Eases ambience toward indoor levels while the player is inside this trigger volume.
 * OnTriggerEnter and OnTriggerExit only set isIn, isOut and ouija.isInside. Update reads those
 * flags each frame and moves the winds, rain, insects, the inside rain source and an optional
 * reverb zone a small step toward their targets.
 */
using System;
using UnityEngine;

[Serializable]
public class AmbienceInsideV2 : MonoBehaviour
{
    public AudioSource[] Winds;
    public AudioSource Rain;
    public AudioSource Insects;
    public bool isIn;
    public bool isOut;
    public float VolumeWind;
    public float VolumeRain;
    public float VolumeI;
    public AudioSource RainInside;
    public Ouija ouija;
    public AudioReverbZone GameRever;
    public bool useReverb;

    public AmbienceInsideV2()
    {
        // These are the floor volumes that the inside branch fades winds, rain and insects down
        // to.
        VolumeWind = 0.06f;
        VolumeRain = 0.12f;
        VolumeI = 0.4f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (isIn == true)
        {
            // Clearing isOut here keeps the outside branch from running in the same frame as this
            // one.
            isOut = false;

            int i = 0;
            var winds = Winds;

            for (int count = winds.Length; i < count; i++)
            {
                AudioSource it = winds[i];

                // Each wind fades at 0.25 per second until it is at or below VolumeWind, so going
                // from 0.5 to the default 0.06 takes about 1.8 s.
                if (!(it.volume <= VolumeWind))
                    it.volume = it.volume - (Time.deltaTime / 4);
            }

            if (useReverb == true)
            {
                if (!(GameRever.minDistance >= 8))
                    GameRever.minDistance = GameRever.minDistance + (Time.deltaTime * 4);

                if (!(GameRever.maxDistance >= 8))
                    GameRever.maxDistance = GameRever.maxDistance + (Time.deltaTime * 4);
            }

            // Inside rain spreads at 3 per second up to 6; outside it shrinks at 2 per second down
            // to 2.
            if (!(RainInside.maxDistance >= 6))
                RainInside.maxDistance = RainInside.maxDistance + (Time.deltaTime * 3);

            if (!(Rain.volume <= VolumeRain))
                Rain.volume = Rain.volume - (Time.deltaTime / 4);

            if (!(Insects.volume <= VolumeI))
                Insects.volume = Insects.volume - (Time.deltaTime / 4);
        }

        if (isOut == true)
        {
            if (!(RainInside.maxDistance <= 2))
                RainInside.maxDistance = RainInside.maxDistance - (Time.deltaTime * 2);

            if (useReverb == true)
            {
                // Outside, the reverb radii close at 8 per second toward 2, twice the opening
                // speed, so going from 8 to 2 takes 0.75 s.
                if (!(GameRever.minDistance <= 2))
                    GameRever.minDistance = GameRever.minDistance - (Time.deltaTime * 8);

                if (!(GameRever.maxDistance <= 2))
                    GameRever.maxDistance = GameRever.maxDistance - (Time.deltaTime * 8);
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            isIn = true;
            ouija.isInside = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            isIn = false;
            isOut = true;
            ouija.isInside = false;
        }
    }
}
