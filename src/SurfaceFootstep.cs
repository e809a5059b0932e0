/*
 * Supplies RuntimeServices, the late-binding helper that every surface setter below uses to write
 * into the controller.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Swaps the footstep clips of a first-person controller to match the tag of whatever the character
/// controller touches; the target component is reached by a string name, so its field is written by
/// late binding rather than by compiled member access.
/// </summary>
[Serializable]
public class SurfaceFootstep : MonoBehaviour
{
	/// <summary>
	/// Must be assigned before Start runs, since Start dereferences it without a check.
	/// </summary>
	public GameObject FpsC;

	/// <summary>
	/// Each surface array except FootstepsMat is read at indexes 0 through 9, so it needs at least
	/// ten clips; a shorter array throws partway through, leaving the target holding a mix of old
	/// and new clips.
	/// </summary>
	public AudioClip[] FootstepsRoad;

	public AudioClip[] FootstepsWood;

	public AudioClip[] FootstepsWood2;

	public AudioClip[] FootstepsGrass;

	/// <summary>
	/// Only indexes 0 through 3 are read from this array, so four clips are enough here.
	/// </summary>
	public AudioClip[] FootstepsMat;

	public AudioClip[] FootstepsRock;

	/// <summary>
	/// Held as a plain Component, so m_FootstepSounds can't be reached by normal member access;
	/// every setter goes through RuntimeServices instead.
	/// </summary>
	public Component scr;

	public virtual void Start()
	{
		// The lookup is by type-name string; if FpsC has no component of that name, scr stays null
		// and the first surface change fails.
		scr = FpsC.GetComponent("FirstPersonController");
	}

	/// <summary>
	/// Unity calls this whenever the CharacterController on this object collides while moving,
	/// including with the ground beneath it, so the slots are rewritten again and again while
	/// walking, not only when the surface changes.
	/// </summary>
	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// A transform has exactly one tag, so at most one of these branches runs per hit even
		// though they are not chained with else; a tag matching none of them leaves the previous
		// surface's clips in place.
		if (hit.transform.tag == "Grass")
		{
			SetGrass();
		}
		
		if (hit.transform.tag == "Road")
		{
			SetRoad();
		}

		if (hit.transform.tag == "Wood")
		{
			SetWood();
		}

		if (hit.transform.tag == "Mat")
		{
			SetMat();
		}

		if (hit.transform.tag == "Rock")
		{
			SetRock();
		}

		if (hit.transform.tag == "Wood2")
		{
			SetWood2();
		}
	}

	public virtual void SetGrass()
	{
		// Each call assigns one clip to one index of the target's m_FootstepSounds, with the
		// member resolved by name at runtime, so renaming that field on the controller breaks this
		// without a compile error.
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsGrass[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsGrass[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsGrass[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsGrass[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsGrass[4] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsGrass[5] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsGrass[6] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsGrass[7] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsGrass[8] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsGrass[9] });
	}

	public virtual void SetWood2()
	{
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsWood2[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsWood2[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsWood2[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsWood2[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsWood2[4] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsWood2[5] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsWood2[6] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsWood2[7] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsWood2[8] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsWood2[9] });
	}

	public virtual void SetRock()
	{
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsRock[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsRock[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsRock[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsRock[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsRock[4] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsRock[5] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsRock[6] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsRock[7] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsRock[8] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsRock[9] });
	}

	public virtual void SetMat()
	{
		// The ten slots cycle forward and back through the four clips, giving indexes
		// 0,1,2,3,2,1,0,1,2,3.
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsMat[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsMat[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsMat[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsMat[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsMat[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsMat[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsMat[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsMat[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsMat[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsMat[3] });
	}

	public virtual void SetRoad()
	{
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsRoad[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsRoad[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsRoad[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsRoad[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsRoad[4] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsRoad[5] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsRoad[6] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsRoad[7] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsRoad[8] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsRoad[9] });
	}

	public virtual void SetWood()
	{
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 0, FootstepsWood[0] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 1, FootstepsWood[1] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 2, FootstepsWood[2] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 3, FootstepsWood[3] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 4, FootstepsWood[4] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 5, FootstepsWood[5] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 6, FootstepsWood[6] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 7, FootstepsWood[7] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 8, FootstepsWood[8] });
		RuntimeServices.SetSlice(scr, "m_FootstepSounds", new object[] { 9, FootstepsWood[9] });
	}

	public virtual void Main()
	{
	}
}
