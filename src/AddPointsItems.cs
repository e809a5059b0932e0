using System;

/// <summary>
/// Photo scoring for a haunted item, the photo twin of AddPointsRecordItems: a photo counts when
/// the item is on screen and the ray from Rayc reaches the collider named monsterTag. The popup
/// plays on every such photo, but points are only added within 8 units, by AddPointsPicture's rule
/// base / (fieldOfView / 20) with base 30: 10 for the 60-degree view, up to 30 zoomed in.
/// </summary>
[Serializable]
public class AddPointsItems : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform @object;
    public UnityEngine.Transform Rayc;
    public float actualRange;
    public UnityEngine.Transform render;
    public string monsterTag;
    public UnityEngine.LayerMask myLayerMask;
    public Ouija ouija;
    public UnityEngine.GameObject pointsAdd;
    public UnityEngine.UI.Text WhatTxt;
    public bool canTake;
    public float distFloat;
    public UnityEngine.Transform player;
    public UnityEngine.Camera cam;
    public bool makeDisappear;
    public UnityEngine.GameObject wholeObj;

    public virtual void Update()
    {
        distFloat = UnityEngine.Vector3.Distance(player.position, @object.transform.position);
        Rayc.LookAt(@object);
        var hit = new UnityEngine.RaycastHit();
        if (UnityEngine.Physics.Raycast(this.Rayc.transform.position, this.Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.name == monsterTag)
            canTake = true;
        else
            canTake = false;
    }

    public virtual void TakePhoto()
    {
        if (this.render.gameObject.GetComponent<UnityEngine.Renderer>().isVisible && canTake == true)
            AddPoints();
    }

    public virtual void AddPoints()
    {
        ouija.TakenPictures = ouija.TakenPictures + 1;
        WhatTxt.text = "Photo";
        pointsAdd.GetComponent<UnityEngine.Animation>().Stop();
        pointsAdd.GetComponent<UnityEngine.Animation>().CrossFade("addpoints", 0.1f);
        if (!(distFloat > 8))
        {
            var points = UnityEngine.Mathf.RoundToInt(30 / (cam.fieldOfView / 20));
            pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
            ouija.SCORE = ouija.SCORE + points;
        }
        if (makeDisappear == true)
            wholeObj.SetActive(false);
    }
}
