/*
 * Drives a shadow figure through a timed cycle. After a random idle wait it records where the
 * player stands. After a second wait, if the player has moved away, Run picks a hidden spawn spot
 * away from the player and sends the runner over the NavMesh to a checkpoint. While it runs,
 * Update raises health.mentalHealth by distance and stops the run near the checkpoint or the
 * player. It also plays footsteps matched to the surface, timed by the RunLeather animation.
 * OnTriggerStay sets the surface flags, and Update steps the isrun, pickLoc and idleTimer state.
 */
using System;
using UnityEngine;

[Serializable]
public class ShadowAI : MonoBehaviour
{
    public UnityEngine.AI.NavMeshAgent NavMesh;
    public GameObject shadowRun;
    public Transform[] allCheckpoints;
    public Transform Player;
    public Transform appearLoc;
    /// <summary>
    /// One counter serves both idle waits and is reset to 0 at every phase change.
    /// </summary>
    public float idleTimer;
    /// <summary>
    /// Length in seconds of the first wait, drawn from [min, max], by default 5 to 60.
    /// </summary>
    public float randomTim;
    public float min = 5;
    public float max = 60;
    /// <summary>
    /// Length of the second wait; the integer Range(10, 25) gives a whole number from 10 to 24.
    /// </summary>
    public float randomTim2;
    /// <summary>
    /// True during the first wait and false during the second. Run and the reset paths set it back
    /// to true.
    /// </summary>
    public bool pickLoc = true;
    /// <summary>
    /// testRenderer is moved onto candidate spots, and visibility is then read from render's
    /// Renderer.isVisible.
    /// </summary>
    public GameObject testRenderer;
    public GameObject render;
    public float distFloat;
    public bool isrun;
    public Animation[] Animations;
    /// <summary>
    /// At most one of these surface flags is true once any matching trigger has been touched. A tag
    /// that matches none leaves them as they were.
    /// </summary>
    public bool Grass;
    public bool Road;
    public bool Wood;
    public bool Mat;
    public bool Rock;
    public bool Wood2;
    /// <summary>
    /// Mark the two footstep points in one RunLeather cycle so each sound plays once per cycle.
    /// </summary>
    public bool stepOne;
    public bool stepTwo;
    public AudioSource Footsteps;
    public Ouija ouija;
    public AudioClip[] FootstepsRoad;
    public AudioClip[] FootstepsWood;
    public AudioClip[] FootstepsWood2;
    public AudioClip[] FootstepsGrass;
    public AudioClip[] FootstepsGrassRun;
    public AudioClip[] FootstepsMat;
    public AudioClip[] FootstepsRock;
    public float distX;
    /// <summary>
    /// Index into allCheckpoints of the current run's target; Update measures distX against it.
    /// </summary>
    public int randomLoc;
    public Transform[] appearLocations;
    public Health health;

    /// <summary>
    /// Each matching tag sets its own flag and clears the rest. If several surfaces overlap,
    /// whichever trigger reports last in the frame decides the footstep sounds.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "Grass")
        {
            this.Grass = true;
            this.Road = false;
            this.Wood = false;
            this.Mat = false;
            this.Rock = false;
            this.Wood2 = false;
        }
        if (other.transform.tag == "Road")
        {
            this.Grass = false;
            this.Road = true;
            this.Wood = false;
            this.Mat = false;
            this.Rock = false;
            this.Wood2 = false;
        }
        if (other.transform.tag == "Wood")
        {
            this.Grass = false;
            this.Road = false;
            this.Wood = true;
            this.Mat = false;
            this.Rock = false;
            this.Wood2 = false;
        }
        if (other.transform.tag == "Mat")
        {
            this.Grass = false;
            this.Road = false;
            this.Wood = false;
            this.Mat = true;
            this.Rock = false;
            this.Wood2 = false;
        }
        if (other.transform.tag == "Rock")
        {
            this.Grass = false;
            this.Road = false;
            this.Wood = false;
            this.Mat = false;
            this.Rock = true;
            this.Wood2 = false;
        }
        if (other.transform.tag == "Wood2")
        {
            this.Grass = false;
            this.Road = false;
            this.Wood = false;
            this.Mat = false;
            this.Rock = false;
            this.Wood2 = true;
        }
    }

    public void Start()
    {
        // Starts the first idle wait.
        this.randomTim = UnityEngine.Random.Range(this.min, this.max);
    }

    public void Run()
    {
        int ranChance = UnityEngine.Random.Range(1, 5);
        if (ranChance < 0)
        {
            if (render.GetComponent<Renderer>().isVisible)
            {
                isrun = false;
                pickLoc = true;
                idleTimer = 0;
                randomTim = UnityEngine.Random.Range(min, max);
            }
            else
            {
                int ranCheck = UnityEngine.Random.Range(0, this.allCheckpoints.Length);
                shadowRun.SetActive(true);
                transform.position = this.appearLoc.transform.position;
                NavMesh.enabled = true;
                NavMesh.speed = 5;
                NavMesh.destination = allCheckpoints[ranCheck].position;
                isrun = true;
                randomLoc = ranCheck;
            }
        }
        else
        {
            // Draws a spawn spot and a checkpoint. A pair is rejected while the checkpoint shares
            // the spot's name, the spot is within 6 units of the player, or render is visible.
            // Redraws are capped at 4 times appearLocations.Length; for 5 locations, tries runs 0
            // to 19, giving at most 20 redraws.
            int ranSpot = UnityEngine.Random.Range(0, this.appearLocations.Length);
            int ranCheck = UnityEngine.Random.Range(0, this.allCheckpoints.Length);
            testRenderer.transform.position = appearLocations[ranSpot].position;
            float dist = Vector3.Distance(this.Player.position, appearLocations[ranSpot].transform.position);
            int tries = 0;
            while ((Equals(allCheckpoints[ranCheck].name, appearLocations[ranSpot].name) || dist < 6 || render.GetComponent<Renderer>().isVisible) && tries++ < this.appearLocations.Length * 4)
            {
                ranSpot = UnityEngine.Random.Range(0, this.appearLocations.Length);
                ranCheck = UnityEngine.Random.Range(0, this.allCheckpoints.Length);
                dist = Vector3.Distance(this.Player.position, appearLocations[ranSpot].transform.position);
                testRenderer.transform.position = appearLocations[ranSpot].position;
            }
            // The loop can stop at its cap with a rejected pick, so visibility and distance are
            // checked again. Either failure returns to the first wait with a fresh randomTim.
            testRenderer.transform.position = appearLocations[ranSpot].position;
            if (render.GetComponent<Renderer>().isVisible)
            {
                isrun = false;
                pickLoc = true;
                idleTimer = 0;
                randomTim = UnityEngine.Random.Range(min, max);
            }
            else
            {
                if (dist < 6)
                {
                    isrun = false;
                    pickLoc = true;
                    idleTimer = 0;
                    randomTim = UnityEngine.Random.Range(min, max);
                }
                else
                {
                    // A good pick activates the runner, moves this object to the spot and sends
                    // the enabled agent at speed 5 toward the checkpoint.
                    shadowRun.SetActive(true);
                    transform.position = this.appearLocations[ranSpot].transform.position;
                    NavMesh.enabled = true;
                    NavMesh.speed = 5;
                    NavMesh.destination = allCheckpoints[ranCheck].position;
                    isrun = true;
                    randomLoc = ranCheck;
                }
            }
        }
    }

    public void Update()
    {
        // distFloat measures the player's distance from appearLoc, the position recorded when the
        // first wait ended. distC measures the distance to this object.
        distFloat = Vector3.Distance(this.Player.position, appearLoc.transform.position);
        float distC = Vector3.Distance(this.Player.position, transform.position);
        if (isrun == true)
        {
            // distX is measured from shadowRun, not from this object, to the target checkpoint.
            distX = Vector3.Distance(shadowRun.transform.position, allCheckpoints[randomLoc].transform.position);
            // Mental health rises by 4 per second from 14 up to 20 units, 6 per second from 10 up
            // to 14, and 15 per second under 10. Example: at 8 units and 60 fps, each frame adds
            // 0.25.
            if (distC < 20 && distC >= 14 && distC >= 10)
            {
                health.mentalHealth += Time.deltaTime * 4;
            }
            else
            {
                if (distC < 14 && distC >= 10)
                {
                    health.mentalHealth += Time.deltaTime * 6;
                }
                else
                {
                    if (distC < 10)
                    {
                        health.mentalHealth += Time.deltaTime * 15;
                    }
                }
            }
            // The run ends within 3 units of the checkpoint or 6 of the player. The runner is
            // hidden, the agent is disabled and the first wait restarts. Since isrun is now false,
            // the idle branch below runs in this same frame.
            if (this.distX < 3 || distC < 6)
            {
                this.shadowRun.SetActive(false);
                idleTimer = 0;
                randomTim = UnityEngine.Random.Range(this.min, this.max);
                this.pickLoc = true;
                this.isrun = false;
                this.NavMesh.speed = 0;
                this.NavMesh.enabled = false;
            }
        }
        if (!isrun)
        {
            if (pickLoc == true)
            {
                idleTimer += Time.deltaTime;
                // At the end of the first wait, the second wait begins. If ouija.isInside is
                // false, appearLoc moves to the player, so a run needs the player to walk more
                // than 6 units away from that point. Otherwise appearLoc keeps its old position.
                if (idleTimer > randomTim)
                {
                    this.pickLoc = false;
                    this.randomTim2 = UnityEngine.Random.Range(10, 25);
                    this.idleTimer = 0;
                    if (!ouija.isInside)
                    {
                        appearLoc.position = Player.position;
                        testRenderer.transform.position = appearLoc.position;
                    }
                }
            }
            if (!pickLoc)
            {
                idleTimer += Time.deltaTime;
                // At the end of the second wait, Run is called only if the player is farther than
                // 6 units from appearLoc and ouija.isInside is false. Every other case returns to
                // the first wait. pickLoc is set before Run, so a failed Run still leaves the
                // cycle in the first wait.
                if (idleTimer > randomTim2)
                {
                    this.idleTimer = 0;
                    this.randomTim = UnityEngine.Random.Range(this.min, this.max);
                    if (distFloat > 6)
                    {
                        if (!ouija.isInside)
                        {
                            this.pickLoc = true; Run();
                        }
                        else
                        {
                            isrun = false;
                            pickLoc = true;
                            idleTimer = 0;
                            randomTim = UnityEngine.Random.Range(min, max);
                        }
                    }
                    else
                    {
                        isrun = false;
                        pickLoc = true;
                        idleTimer = 0;
                        randomTim = UnityEngine.Random.Range(min, max);
                    }
                }
            }
        }
        else
        {
            // Grass and Road share the FootstepsGrassRun clips. Animations[0] gives the timing for
            // every Animation in the array.
            if (Grass || Road == true)
            {
                // Step one plays at 0.46 of the cycle and step two at 0.95. At 1 all Animations
                // rewind to 0 and both flags clear, so the next cycle plays again.
                if (Animations[0]["RunLeather"].normalizedTime >= 0.46 && !stepOne)
                {
                    int ranFoot = UnityEngine.Random.Range(0, this.FootstepsGrassRun.Length);
                    stepOne = true;
                    Footsteps.clip = FootstepsGrassRun[ranFoot];
                    Footsteps.Play();
                }
                if (Animations[0]["RunLeather"].normalizedTime >= 0.95 && !stepTwo)
                {
                    int ranFoot = UnityEngine.Random.Range(0, this.FootstepsGrassRun.Length);
                    stepTwo = true;
                    Footsteps.clip = FootstepsGrassRun[ranFoot];
                    Footsteps.Play();
                }
                if (Animations[0]["RunLeather"].normalizedTime >= 1)
                {
                    foreach (Animation an in Animations)
                    {
                        an["RunLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
            else
            {
                // Wood and Wood2 both use the FootstepsWood clips; their second step plays at
                // 0.96.
                if (Wood || Wood2 == true)
                {
                    if (Animations[0]["RunLeather"].normalizedTime >= 0.46 && !stepOne)
                    {
                        int ranFoot = UnityEngine.Random.Range(0, this.FootstepsWood.Length);
                        stepOne = true;
                        Footsteps.clip = FootstepsWood[ranFoot];
                        Footsteps.Play();
                    }
                    if (Animations[0]["RunLeather"].normalizedTime >= 0.96 && !stepTwo)
                    {
                        int ranFoot = UnityEngine.Random.Range(0, this.FootstepsWood.Length);
                        stepTwo = true;
                        Footsteps.clip = FootstepsWood[ranFoot];
                        Footsteps.Play();
                    }
                    if (Animations[0]["RunLeather"].normalizedTime >= 1)
                    {
                        foreach (Animation an in Animations)
                        {
                            an["RunLeather"].normalizedTime = 0;
                        }
                        stepOne = false;
                        stepTwo = false;
                    }
                }
                else
                {
                    // Mat uses the FootstepsMat clips with the same 0.46 and 0.96 points.
                    if (Mat == true)
                    {
                        if (Animations[0]["RunLeather"].normalizedTime >= 0.46 && !stepOne)
                        {
                            int ranFoot = UnityEngine.Random.Range(0, this.FootstepsMat.Length);
                            stepOne = true;
                            Footsteps.clip = FootstepsMat[ranFoot];
                            Footsteps.Play();
                        }
                        if (Animations[0]["RunLeather"].normalizedTime >= 0.96 && !stepTwo)
                        {
                            int ranFoot = UnityEngine.Random.Range(0, this.FootstepsMat.Length);
                            stepTwo = true;
                            Footsteps.clip = FootstepsMat[ranFoot];
                            Footsteps.Play();
                        }
                        if (Animations[0]["RunLeather"].normalizedTime >= 1)
                        {
                            foreach (Animation an in Animations)
                            {
                                an["RunLeather"].normalizedTime = 0;
                            }
                            stepOne = false;
                            stepTwo = false;
                        }
                    }
                    else
                    {
                        // Rock uses the FootstepsRock clips. With no surface flag set, no
                        // footsteps play, and this code does not rewind the animations.
                        if (Rock == true)
                        {
                            if (Animations[0]["RunLeather"].normalizedTime >= 0.46 && !stepOne)
                            {
                                int ranFoot = UnityEngine.Random.Range(0, this.FootstepsRock.Length);
                                stepOne = true;
                                Footsteps.clip = FootstepsRock[ranFoot];
                                Footsteps.Play();
                            }
                            if (Animations[0]["RunLeather"].normalizedTime >= 0.96 && !stepTwo)
                            {
                                int ranFoot = UnityEngine.Random.Range(0, this.FootstepsRock.Length);
                                stepTwo = true;
                                Footsteps.clip = FootstepsRock[ranFoot];
                                Footsteps.Play();
                            }
                            if (Animations[0]["RunLeather"].normalizedTime >= 1)
                            {
                                foreach (Animation an in Animations)
                                {
                                    an["RunLeather"].normalizedTime = 0;
                                }
                                stepOne = false;
                                stepTwo = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
