/*
 * Awards a small tape score for filming a target found by its GameObject name. Update measures
 * distance, aims Rayc at the target and raycasts; while the renderer is visible, the hit matches,
 * switchh reports item 1 zooming and recording and the flash light is on, it builds up time and
 * calls AddPoints2 every 1.25 seconds. Four RecAdd methods pay fixed amounts with the same pop-up
 * text and animation.
 */
using System;

[Serializable]
public class AddPointsRecordItems : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform @object;
    public UnityEngine.Transform Rayc;
    public float actualRange;
    public UnityEngine.Transform render;
    public string monsterTag;
    public UnityEngine.LayerMask myLayerMask;
    public Ouija ouija;
    public bool addpointsB;
    public UnityEngine.GameObject pointsAdd;
    public UnityEngine.UI.Text WhatTxt;
    public bool canTake;
    public float distFloat;
    public UnityEngine.Transform player;
    public UnityEngine.Camera cam;
    public bool makeDisappear;
    public UnityEngine.GameObject wholeObj;
    public SwitchItems switchh;
    /// <summary>
    /// Seconds of qualifying recording since the last payout; kept across frames where the
    /// conditions fail.
    /// </summary>
    private float tm;
    private float tm1;
    public UnityEngine.Light flash;

    public virtual void Start()
    {
        var a = UnityEngine.PlayerPrefs.GetInt("GoPro1Equipped");
    }

    public virtual void Update()
    {
        distFloat = UnityEngine.Vector3.Distance(player.position, @object.transform.position);
        Rayc.LookAt(@object);
        var hit = new UnityEngine.RaycastHit();
        // Here monsterTag is compared against the hit object's name, not its tag.
        if (UnityEngine.Physics.Raycast(this.Rayc.transform.position, this.Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.name == monsterTag)
            canTake = true;
        else
            canTake = false;
        // All six conditions must hold on the same frame; turning off the flash pauses the timer
        // without resetting it.
        if (this.render.gameObject.GetComponent<UnityEngine.Renderer>().isVisible && canTake == true && switchh.currentItem == 1 && switchh.isZooming == true && switchh.isRec == true && flash.enabled == true)
        {
            tm += UnityEngine.Time.deltaTime;
            ouija.Recorded = ouija.Recorded + UnityEngine.Time.deltaTime;
            // Exceeding 1.25 s pays once and restarts the count from 0.
            if (!(tm <= 1.25f))
            {
                tm = 0;
                AddPoints2();
            }
        }
    }

    /// <summary>
    /// Fixed 40 points with the tape pop-up; RecAdd2x doubles it to 80, RecAddB pays 10 and
    /// RecAddB2x 20.
    /// </summary>
    public virtual void RecAdd()
    {
        WhatTxt.text = "Tape";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        float addP;
        addP = 40;
        var points = UnityEngine.Mathf.RoundToInt(addP);
        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
        ouija.SCORE = ouija.SCORE + points;
    }

    public virtual void RecAdd2x()
    {
        WhatTxt.text = "Tape";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        float addP;
        addP = 80;
        var points = UnityEngine.Mathf.RoundToInt(addP);
        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
        ouija.SCORE = ouija.SCORE + points;
    }

    public virtual void RecAddB()
    {
        WhatTxt.text = "Tape";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        float addP;
        addP = 10;
        var points = UnityEngine.Mathf.RoundToInt(addP);
        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
        ouija.SCORE = ouija.SCORE + points;
    }

    public virtual void RecAddB2x()
    {
        WhatTxt.text = "Tape";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        float addP;
        addP = 20;
        var points = UnityEngine.Mathf.RoundToInt(addP);
        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
        ouija.SCORE = ouija.SCORE + points;
    }

    /// <summary>
    /// The pop-up plays and WhatTxt changes on every call, but points are added and the text
    /// updated only within 8 units; farther calls show the previous amount again.
    /// </summary>
    public virtual void AddPoints2()
    {
        WhatTxt.text = "Tape";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        float addP;
        if (!(distFloat > 8))
        {
            addP = 10;
            var points = UnityEngine.Mathf.RoundToInt(addP);
            pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
            ouija.SCORE = ouija.SCORE + points;
        }
    }

    public virtual void Main()
    {
    }
}
