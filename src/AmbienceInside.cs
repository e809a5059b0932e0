/*
 * Crossfades indoor and outdoor ambience as the player enters or leaves this trigger volume. The
 * trigger callbacks only set the isIn and isOut flags and copy the state into ouija.isInside.
 * Update then moves rumble, rain, reverb, outside noises, optional work sounds and, for cabins, a
 * fog component a small step toward their indoor or outdoor targets each frame. Start must run
 * before Update touches the fog, because Start is the only place volfogC is looked up.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AmbienceInside : MonoBehaviour
{
    public AudioSource rumble;
    public float rumbleVol;
    public AudioSource[] OutsideNoise;
    public bool isIn;
    public bool isOut;
    public AudioReverbZone Reverb1;
    public AudioSource RainInside;
    public Ouija ouija;
    public AudioSource[] AdditionalSounds;
    public bool WorkSounds;
    public bool Cabin;
    public GameObject volfog;
    /// <summary>
    /// Held as a plain Component and driven through Boo runtime reflection, so its _distance
    /// property and UpdateMaterialProperties method are resolved by name at run time.
    /// </summary>
    public Component volfogC;

    public AmbienceInside()
    {
        rumbleVol = 0.5f;
    }

    public virtual void Start()
    {
        // Without Cabin, volfogC stays null, and every fog access below is also guarded by Cabin,
        // so instances that are not cabins never touch it.
        if (Cabin == true)
            volfogC = volfog.GetComponent("VolumetricFog");
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            isIn = false;
            // isOut is raised only here. Entering does not clear it; Update clears it on the next
            // frame while isIn holds.
            isOut = true;
            ouija.isInside = false;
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

    public virtual void Update()
    {
        // The inside branch clears isOut before the outside check below, so at most one of the two
        // branches runs in a frame.
        if (isIn == true)
        {
            isOut = false;

            // Rises at 0.8 per second until it reaches rumbleVol. From 0, the default 0.5 is
            // reached after about 0.63 s, possibly overshooting by one frame's step.
            if (!(rumble.volume >= rumbleVol))
                rumble.volume = rumble.volume + (Time.deltaTime / 1.25f);

            // Fog distance grows at 6 per second up to 5 while inside, and the material is
            // refreshed after each change so the new distance shows.
            if (Cabin == true && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(volfogC, "_distance"), 5)))
            {
                RuntimeServices.SetProperty(volfogC, "_distance", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(volfogC, "_distance"), Time.deltaTime * 6));
                UnityRuntimeServices.Invoke(volfogC, "UpdateMaterialProperties", new object[0], typeof(MonoBehaviour));
            }

            if (!(RainInside.maxDistance >= 8))
                RainInside.maxDistance = RainInside.maxDistance + (Time.deltaTime * 3);

            if (!(Reverb1.minDistance >= 8))
                Reverb1.minDistance = Reverb1.minDistance + (Time.deltaTime * 4);

            if (!(Reverb1.maxDistance >= 8))
                Reverb1.maxDistance = Reverb1.maxDistance + (Time.deltaTime * 4);

            int i = 0;
            var noises = OutsideNoise;

            for (int count = noises.Length; i < count; i++)
            {
                AudioSource it = noises[i];

                if (!(it.volume <= it.volume / 2))
                    it.volume = it.volume - (Time.deltaTime / 3);
            }

            // AdditionalSounds needs at least two entries whenever WorkSounds is set.
            if (WorkSounds == true)
            {
                if (!(AdditionalSounds[0].volume >= 0.15f))
                    AdditionalSounds[0].volume = AdditionalSounds[0].volume + (Time.deltaTime / 4);

                if (!(AdditionalSounds[1].volume >= 0.75f))
                    AdditionalSounds[1].volume = AdditionalSounds[1].volume + (Time.deltaTime / 2);
            }
        }

        if (isOut == true)
        {
            // Outside, the fog falls back at 25 per second, so a full distance of 5 clears in 0.2
            // s.
            if (Cabin == true && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(volfogC, "_distance"), 0)))
            {
                RuntimeServices.SetProperty(volfogC, "_distance", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(volfogC, "_distance"), Time.deltaTime * 25));
                UnityRuntimeServices.Invoke(volfogC, "UpdateMaterialProperties", new object[0], typeof(MonoBehaviour));
            }

            if (WorkSounds == true)
            {
                // Work sounds and rumble fade at 1 per second and are pinned to 0 once they reach
                // it.
                if (!(AdditionalSounds[0].volume <= 0))
                    AdditionalSounds[0].volume = AdditionalSounds[0].volume - Time.deltaTime;
                else
                    AdditionalSounds[0].volume = 0;

                if (!(AdditionalSounds[1].volume <= 0))
                    AdditionalSounds[1].volume = AdditionalSounds[1].volume - Time.deltaTime;
                else
                    AdditionalSounds[1].volume = 0;
            }

            // Rain spread shrinks at 2 per second to 2.5, and the reverb radii shrink at 4 per
            // second to 0, so a radius of 8 takes 2 s to close.
            if (!(RainInside.maxDistance <= 2.5f))
                RainInside.maxDistance = RainInside.maxDistance - (Time.deltaTime * 2);

            if (!(Reverb1.minDistance <= 0))
                Reverb1.minDistance = Reverb1.minDistance - (Time.deltaTime * 4);

            if (!(Reverb1.maxDistance <= 0))
                Reverb1.maxDistance = Reverb1.maxDistance - (Time.deltaTime * 4);

            if (!(rumble.volume <= 0))
                rumble.volume = rumble.volume - Time.deltaTime;
            else
                rumble.volume = 0;
        }
    }
}
