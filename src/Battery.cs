/*
 * A pickup that plays sound and destroys Note on Take. Note's emission glow rises to 0.075 at 0.7
 * per second on frames where ison was set and fades at 0.75 per second otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Battery : MonoBehaviour
{
    public bool ison;
    public float onel;
    public GameObject Note;
    public AudioSource sound;

    public virtual void Take()
    {
        sound.Play();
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

        ison = false;
        Note.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
