/*
 * Turns this object to glance left (A), right (D) or back (S) while the key is held, and returns
 * when it is released. Key handlers change only targetRotation, and the last line eases the real
 * rotation toward it. cantLook allows one glance at a time, and the Work flags stop a second key's
 * release from undoing the glance that is active.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateAround : MonoBehaviour
{
    public bool LookRight = true;
    public bool LookLeft = true;
    public bool LookBack = true;
    /// <summary>
    /// Each Work flag gates the release of its own key. A glance clears the other two flags, so
    /// releasing a different key cannot rotate back.
    /// </summary>
    bool WorkRight = true;
    bool WorkLeft = true;
    bool WorkBack = true;
    public Quaternion targetRotation;
    public float smooth = 10;
    /// <summary>
    /// True while any glance is held; another key press is ignored until the held key is released.
    /// </summary>
    public bool cantLook;

    public void Start()
    {
        targetRotation = transform.localRotation;
    }

    public void Update()
    {
        // Example: hold A, then press D. D is ignored because cantLook is set. Releasing D does
        // nothing because WorkRight is false. Releasing A adds +70, which cancels the -70.
        if (Input.GetKeyDown(KeyCode.A))
        {
            if (LookLeft == true && cantLook != true)
            {
                targetRotation *= Quaternion.AngleAxis(-70, Vector3.up);
                cantLook = true;
                WorkRight = false;
                WorkBack = false;
            }
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.A))
            {
                if (cantLook == true && WorkLeft == true && LookLeft == true)
                {
                    targetRotation *= Quaternion.AngleAxis(70, Vector3.up);
                    cantLook = false;
                    WorkRight = true;
                    WorkBack = true;
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            if (LookRight == true && cantLook != true)
            {
                targetRotation *= Quaternion.AngleAxis(70, Vector3.up);
                cantLook = true;
                WorkLeft = false;
                WorkBack = false;
            }
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.D))
            {
                if (LookRight == true && cantLook == true && WorkRight == true)
                {
                    targetRotation *= Quaternion.AngleAxis(-70, Vector3.up);
                    cantLook = false;
                    WorkLeft = true;
                    WorkBack = true;
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            if (LookBack == true && cantLook != true)
            {
                targetRotation *= Quaternion.AngleAxis(180, Vector3.up);
                cantLook = true;
                WorkLeft = false;
                WorkRight = false;
            }
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.S))
            {
                if (LookBack == true && cantLook == true && WorkBack == true)
                {
                    targetRotation *= Quaternion.AngleAxis(-180, Vector3.up);
                    cantLook = false;
                    WorkLeft = true;
                    WorkRight = true;
                }
            }
        }
        // With smooth at 10 and 60 fps, t is about 1.67; Quaternion.Lerp clamps t to 1, so the
        // rotation reaches its target in that frame.
        transform.localRotation = Quaternion.Lerp(transform.localRotation, targetRotation, (10 * smooth) * Time.deltaTime);
    }
}
