/*
 * Makes a note object collectable and glowing: Take plays the AudioSource found in Start and
 * destroys Note. Update brightens Note's emission while ison is set and dims it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Rockk : MonoBehaviour
{
    public bool ison;
    public float onel;
    public GameObject Note;
    public GameObject sound;
	
    public void Start()
    {
        // The object tagged "New tag" must exist and carry an AudioSource, because Take reads it
        // without any check.
        this.sound = GameObject.FindGameObjectWithTag("New tag");
    }

    public void Take()
    {
        this.sound.GetComponent<AudioSource>().Play();
        Destroy(Note);
    }

    /// <summary>
    /// Same glow rule as gc: ison must be set each frame or the glow fades at 0.75/s.
    /// </summary>
    public void Update()
    {
        if (ison == true)
        {
            if (onel < 0.075f)
            {
                onel += Time.deltaTime * 0.7f;
            }
        }
        else
        {
            if (onel > 0)
            {
                onel -= Time.deltaTime * 0.75f;
            }
        }
        // Because ison is cleared here, the glow keeps rising only if ison is set again before
        // every Update.
        ison = false;
        Note.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        // Emission is grey with onel in each channel, so the glow peaks near 0.075 of full white.
        Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
