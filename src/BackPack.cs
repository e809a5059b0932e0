/*
 * Handles a one-time search of a backpack. Take gives random amounts of wood, metal and batteries
 * to Invent, lists them in a fading text and hides the pack. Meanwhile, Update makes Note glow on
 * frames where ison was set.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UI = UnityEngine.UI;

[Serializable]
public class BackPack : MonoBehaviour
{
    public bool ison;
    public float onel;
    public GameObject Note;
    public GameObject sound;
    public bool canTake;
    public SphereCollider Coll;
    public UI.Text text;
    public Inventory Invent;

    public virtual void Start()
    {
        // The text starts invisible at once; Take fades it in later.
        text.CrossFadeAlpha(0, 0, true);
        sound = GameObject.FindGameObjectWithTag("BackpackSound");
    }

    /// <summary>
    /// As an IEnumerator, Take runs only when started as a coroutine. canTake flips to true on the
    /// first run, so later calls do nothing.
    /// </summary>
    public virtual IEnumerator Take()
    {
        if (!canTake)
        {
            text.enabled = true;
            text.text = string.Empty;
            sound.GetComponent<AudioSource>().Play();
            canTake = true;
            Coll.enabled = false;
            RuntimeServices.SetProperty(Note.GetComponent("MeshRenderer"), "enabled", false);

            // Integer Random.Range excludes the upper bound, so wood and metal each give 0 to 3
            // and batteries give 0 to 2.
            int randomAddWood = UnityEngine.Random.Range(0, 4);
            int randomAddMetal = UnityEngine.Random.Range(0, 4);
            int randomAddBattery = UnityEngine.Random.Range(0, 3);

            if (randomAddWood > 0)
            {
                // Each find appends a new line; for example, wood 2, metal 0 and batteries 1
                // produce "\n+2 wood pieces\n+1 batteries".
                text.text = RuntimeServices.op_Addition(text.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("\n", "+"), randomAddWood), " wood pieces"));
                Invent.woodyP = Invent.woodyP + randomAddWood;
            }

            if (randomAddMetal > 0)
            {
                text.text = RuntimeServices.op_Addition(text.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("\n", "+"), randomAddMetal), " metal pieces"));
                Invent.metalP = Invent.metalP + randomAddMetal;
            }

            if (randomAddBattery > 0)
            {
                text.text = RuntimeServices.op_Addition(text.text, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("\n", "+"), randomAddBattery), " batteries"));
                Invent.switchh.batteryAmount = Invent.switchh.batteryAmount + randomAddBattery;
            }

            // The text reads Nothing found only when all three rolls are 0.
            if (randomAddWood == 0 && randomAddMetal == 0 && randomAddBattery == 0)
                text.text = RuntimeServices.op_Addition(text.text, RuntimeServices.op_Addition("\n", "Nothing found"));

            // The text fades in over 0.5 s, stays until 3.5 s after the fade starts, then fades
            // out over 0.5 s.
            text.CrossFadeAlpha(1f, 0.5f, true);
            yield return new WaitForSeconds(3.5f);
            text.CrossFadeAlpha(0, 0.5f, true);
        }
    }

    public virtual void Update()
    {
        if (ison)
        {
            if (!(onel >= 0.075f))
                onel += Time.deltaTime * 0.7f;
        }
        else if (!(onel <= 0))
            onel -= Time.deltaTime * 0.75f;

        // ison is cleared every frame, so the glow holds only while ison is set again before each
        // Update.
        ison = false;
        Note.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
