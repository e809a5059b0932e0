/*
 * Makes Note glow while ison is set, and when Take is called plays a pickup sound and removes
 * Note.
 */
using System;
using UnityEngine;

[Serializable]
public class Artifact : MonoBehaviour
{
    public bool ison;
    public float onel;
    public GameObject Note;
    public GameObject sound;

    public virtual void Start()
    {
        sound = GameObject.FindGameObjectWithTag("New tag");
    }

    public virtual void Take()
    {
        sound.GetComponent<AudioSource>().Play();
        UnityEngine.Object.Destroy(Note);
    }

    public virtual void Update()
    {
        if (ison == true)
        {
            if (!(onel >= 0.075f))
                onel += Time.deltaTime * 0.7f;
        }
        else if (!(onel <= 0))
            onel -= Time.deltaTime * 0.75f;

        // ison is cleared every frame, so the glow climbs (0.7 per second, up to 0.075) only while
        // something sets ison again each frame. Otherwise the glow fades at 0.75 per second.
        ison = false;
        Note.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
