/*
 * Awards score for catching a tagged target on camera. Each frame Update measures the player's
 * distance to the target, aims Rayc at it and raycasts to set canTake. While the target's renderer
 * is visible and canTake holds, video recording or an equipped GoPro builds up time and pays out
 * through AddPoints2 or AddPointsGoPro every 1.25 seconds. TakePhoto is the one-shot path into
 * AddPoints, which pays more for the first photo in each distance band. Each payout reads an
 * upgrade level from PlayerPrefs as a multiplier, shows the amount on pointsAdd, adds it to
 * ouija.SCORE and may then hide the target or drive its AI.
 */
using System;

[Serializable]
public class AddPointsPicture : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform @object;
    public UnityEngine.Transform Rayc;
    /// <summary>
    /// Maximum raycast length; a target farther than this never sets canTake, whatever the scoring
    /// bands allow.
    /// </summary>
    public float actualRange;
    public UnityEngine.Transform render;
    /// <summary>
    /// Compared against the hit collider's tag, not its name.
    /// </summary>
    public string monsterTag;
    public UnityEngine.LayerMask myLayerMask;
    public Ouija ouija;
    public bool addpointsB;
    public UnityEngine.GameObject pointsAdd;
    public UnityEngine.UI.Text WhatTxt;
    public bool canTake;
    /// <summary>
    /// Player-to-target distance, refreshed each Update and read by every payout method to choose a
    /// band.
    /// </summary>
    public float distFloat;
    public UnityEngine.Transform player;
    /// <summary>
    /// First-photo flags for the 75, 50, 25 and 15 bands; each starts true and is cleared by
    /// AddPoints, so the large bonus in a band is paid once per instance.
    /// </summary>
    public bool d75;
    public bool d50;
    public bool d25;
    public bool d15;
    public UnityEngine.Camera cam;
    public bool makeDisappear;
    public UnityEngine.GameObject wholeObj;
    public SwitchItems switchh;
    /// <summary>
    /// Seconds of qualifying video recording since the last AddPoints2 payout.
    /// </summary>
    public float tm;
    public float tm1;
    public bool isCreepyGirl;
    public CreepyGirl girlAI;
    public bool isMan;
    public AIMan mann;
    public bool isGirl;
    public MonsterGirlAI girl;
    public UnityEngine.GameObject flameCam;
    public UnityEngine.AudioSource whiteN;
    public MonstersAppear RD;
    public Inventory Inv;
    /// <summary>
    /// Seconds of qualifying GoPro time since the last AddPointsGoPro payout.
    /// </summary>
    public float tmv2;

    public AddPointsPicture()
    {
        d75 = true;
        d50 = true;
        d25 = true;
        d15 = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        distFloat = UnityEngine.Vector3.Distance(player.position, @object.transform.position);
        // The ray is re-aimed each frame, so the first collider on myLayerMask between Rayc and
        // the target decides canTake; anything in between blocks the shot.
        Rayc.LookAt(@object);
        var hit = new UnityEngine.RaycastHit();
        if (UnityEngine.Physics.Raycast(this.Rayc.transform.position, this.Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.tag == monsterTag)
            canTake = true;
        else
            canTake = false;
        // Renderer.isVisible is true if any camera renders the object, so visibility alone does
        // not prove it is in the player's view; the ray test narrows it.
        if (this.render.gameObject.GetComponent<UnityEngine.Renderer>().isVisible && canTake == true)
        {
            if (switchh.currentItem == 1 && switchh.isZooming == true && switchh.isRec == true)
            {
                // tm is not reset when the conditions lapse, so broken stretches of recording add
                // up toward the next payout.
                tm += UnityEngine.Time.deltaTime;
                ouija.Recorded = ouija.Recorded + UnityEngine.Time.deltaTime;
                // Fires on the first frame tm exceeds 1.25; e.g. with 0.5 s frames tm reaches 1.5
                // on the third frame, pays, then restarts from 0.
                if (!(tm <= 1.25f))
                {
                    tm = 0;
                    // A crouching man pays nothing from video, but Recorded has already grown
                    // above.
                    if (isMan == true)
                    {
                        if (!mann.isCrouching)
                            StartCoroutine(AddPoints2());
                    }
                    else
                        StartCoroutine(AddPoints2());
                }
            }
            // Runs alongside the video branch, so with both active Recorded grows by twice
            // deltaTime per frame.
            if (Inv.gopro1 == true)
            {
                tmv2 += UnityEngine.Time.deltaTime;
                ouija.Recorded = ouija.Recorded + UnityEngine.Time.deltaTime;
                if (!(tmv2 <= 1.25f))
                {
                    tmv2 = 0;
                    AddPointsGoPro();
                }
            }
        }
    }

    /// <summary>
    /// Photo payout: multiplier from CameraUpgrade levels 0 to 4 (1 to 2 in steps of 0.25); any
    /// other level leaves mult at 0 and pays 0 points.
    /// </summary>
    public virtual System.Collections.IEnumerator AddPoints()
    {
        var upgr = UnityEngine.PlayerPrefs.GetInt("CameraUpgrade");
        float mult = 0;
        if (upgr == 0)
            mult = 1;
        if (upgr == 1)
            mult = 1.25f;
        if (upgr == 2)
            mult = 1.5f;
        if (upgr == 3)
            mult = 1.75f;
        if (upgr == 4)
            mult = 2;
        float addP;
        // Counting and the pop-up animation need distance under 70, while the bands below pay up
        // to and including 70, so at exactly 70 points are added without this block.
        if (!(distFloat >= 70))
        {
            ouija.TakenPictures = ouija.TakenPictures + 1;
            WhatTxt.text = "Photo";
            pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
            pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        }
        // Bands are tested nearest first and are exclusive; beyond 70 nothing is paid.
        if (!(distFloat > 15))
        {
            if (d15 == true)
            {
                // Narrower fieldOfView pays more; at 60 degrees and level 0, 700 / 3 = 233.3,
                // rounded to 233, while a repeat shot here gives 35 / 3 = 11.7, rounded to 12.
                addP = 700 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                addP = 35 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            // A close photo also clears every farther band, so a later shot from farther away only
            // gets the small amount.
            d15 = false;
            d25 = false;
            d50 = false;
            d75 = false;
        }
        else if (!(distFloat > 25))
        {
            if (d25 == true)
            {
                addP = 300 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                addP = 15 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            d25 = false;
            d50 = false;
            d75 = false;
        }
        else if (!(distFloat > 50))
        {
            if (d50 == true)
            {
                addP = 200 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                addP = 10 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            d50 = false;
            d75 = false;
        }
        else if (!(distFloat > 70))
        {
            if (d75 == true)
            {
                addP = 120 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                addP = 7.5f / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            d75 = false;
        }
        // The target is hidden 0.1 s after scoring, and RD.GirlOut is cleared.
        if (makeDisappear == true)
        {
            yield return new UnityEngine.WaitForSeconds(0.1f);
            wholeObj.SetActive(false);
            RD.GirlOut = false;
        }
        if (isCreepyGirl == true)
            girlAI.Disappear();
        if (isMan == true)
        {
            // Photographing a crouching man wakes him after 0.3 s and forces the Chase state
            // through his own ChangeState; one already chasing instead runs his TakePic.
            if (mann.isCrouching == true)
            {
                yield return new UnityEngine.WaitForSeconds(0.3f);
                mann.isCrouching = false;
                mann.currentState = "Chase";
                StartCoroutine(mann.ChangeState());
            }
            else
            {
                if (mann.currentState == "Chase")
                    StartCoroutine(mann.TakePic());
            }
        }
    }

    /// <summary>
    /// Video payout: same multiplier table read from VideoCameraUpgrade, but no first-time bonus;
    /// bands pay 80, 40, 20 and 10 before the field-of-view scaling, e.g. 80 / (40 / 20) * 1.5 = 60
    /// at level 2.
    /// </summary>
    public virtual System.Collections.IEnumerator AddPoints2()
    {
        var upgr = UnityEngine.PlayerPrefs.GetInt("VideoCameraUpgrade");
        float mult = 0;
        if (upgr == 0)
            mult = 1;
        if (upgr == 1)
            mult = 1.25f;
        if (upgr == 2)
            mult = 1.5f;
        if (upgr == 3)
            mult = 1.75f;
        if (upgr == 4)
            mult = 2;
        float addP;
        if (!(distFloat >= 70))
        {
            WhatTxt.text = "Tape";
            pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
            pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        }
        if (!(distFloat > 15))
        {
            addP = 80 / (cam.fieldOfView / 20) * mult;
            var points = UnityEngine.Mathf.RoundToInt(addP);
            pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
            ouija.SCORE = ouija.SCORE + points;
        }
        else
        {
            if (!(distFloat > 25))
            {
                addP = 40 / (cam.fieldOfView / 20) * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                if (!(distFloat > 50))
                {
                    addP = 20 / (cam.fieldOfView / 20) * mult;
                    var points = UnityEngine.Mathf.RoundToInt(addP);
                    pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                    ouija.SCORE = ouija.SCORE + points;
                }
                else
                {
                    if (!(distFloat > 70))
                    {
                        addP = 10 / (cam.fieldOfView / 20) * mult;
                        var points = UnityEngine.Mathf.RoundToInt(addP);
                        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                        ouija.SCORE = ouija.SCORE + points;
                    }
                }
            }
        }
        if (isGirl == true)
        {
            // Range with int arguments excludes the upper bound, giving 1 to 4, so values 3 and 4
            // start NoiseCam half the time.
            var rand = UnityEngine.Random.Range(1, 5);
            if (rand >= 3)
                StartCoroutine(NoiseCam());
        }
        if (isCreepyGirl == true)
        {
            var rand1 = UnityEngine.Random.Range(1, 5);
            if (rand1 >= 3)
            {
                StartCoroutine(NoiseCam());
                // The noise effect starts first; Disappear follows 0.1 s later, while NoiseCam's
                // own wait is still running.
                yield return new UnityEngine.WaitForSeconds(0.1f);
                girlAI.Disappear();
            }
        }
    }

    /// <summary>
    /// GoPro payout: level 0 gives 1, level 1 gives 1.5, others 0; no field-of-view scaling, so 50
    /// * 1.5 = 75 in the 25 to 50 band. Crouching men, girls and creepy girls pay nothing from this
    /// path.
    /// </summary>
    public virtual void AddPointsGoPro()
    {
        var upgr = UnityEngine.PlayerPrefs.GetInt("GoProUpgrade");
        float mult = 0;
        if (upgr == 0)
            mult = 1;
        if (upgr == 1)
            mult = 1.5f;
        if (isMan == true && mann.isCrouching == true)
            return;
        if (isGirl == true)
            return;
        if (isCreepyGirl == true)
            return;
        float addP;
        if (!(distFloat >= 70))
        {
            WhatTxt.text = "Tape";
            pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
            pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        }
        if (!(distFloat > 15))
        {
            addP = 200 * mult;
            var points = UnityEngine.Mathf.RoundToInt(addP);
            pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
            ouija.SCORE = ouija.SCORE + points;
        }
        else
        {
            if (!(distFloat > 25))
            {
                addP = 100 * mult;
                var points = UnityEngine.Mathf.RoundToInt(addP);
                pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                ouija.SCORE = ouija.SCORE + points;
            }
            else
            {
                if (!(distFloat > 50))
                {
                    addP = 50 * mult;
                    var points = UnityEngine.Mathf.RoundToInt(addP);
                    pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                    ouija.SCORE = ouija.SCORE + points;
                }
                else
                {
                    if (!(distFloat > 70))
                    {
                        addP = 25 * mult;
                        var points = UnityEngine.Mathf.RoundToInt(addP);
                        pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
                        ouija.SCORE = ouija.SCORE + points;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays white noise and enables the named noise filter on flameCam for 0.175 s, then hides the
    /// target, switches both off and clears RD.GirlOut.
    /// </summary>
    public virtual System.Collections.IEnumerator NoiseCam()
    {
        whiteN.Play();
        ((UnityEngine.Behaviour)flameCam.GetComponent("CameraFilterPack_Color_Noise")).enabled = true;
        yield return new UnityEngine.WaitForSeconds(0.175f);
        whiteN.Stop();
        wholeObj.SetActive(false);
        ((UnityEngine.Behaviour)flameCam.GetComponent("CameraFilterPack_Color_Noise")).enabled = false;
        RD.GirlOut = false;
    }

    /// <summary>
    /// Uses canTake from the last Update, so a target blocked or out of range on that frame yields
    /// no photo points.
    /// </summary>
    public virtual void TakePhoto()
    {
        if (this.render.gameObject.GetComponent<UnityEngine.Renderer>().isVisible && canTake == true)
            StartCoroutine(AddPoints());
    }

    public virtual void Main()
    {
    }
}
