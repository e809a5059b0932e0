// Stands in for the first-person controller asset, the game's changed copy of the stock one. It
// does the real work: the movement keys move the player's CharacterController at walk speed, or at
// run speed while LeftShift is held; the mouse turns the player and tilts the camera while
// RotateIt; the footstep clips play in turn on the AudioSource, one every m_StepInterval metres.
// The player moves on the level only: there is no gravity, jumping or ground check.
using UnityEngine;

public class FirstPersonController : MonoBehaviour
{
	public bool m_IsWalking = true;
	public float m_WalkSpeed = 2.5f;
	public float m_RunSpeed = 5.5f;
	public float m_StepInterval = 2;
	public AudioClip[] m_FootstepSounds = new AudioClip[10];
	public float m_MouseSensitivity = 2;
	// The camera the mouse tilts; a camera below the player when none is set.
	public Camera m_Camera;
	// True on the frames the movement keys move the player.
	public bool Moves;
	public bool RotateIt = true;

	private CharacterController m_CharacterController;
	private AudioSource m_AudioSource;
	private float m_StepCycle;
	private int m_NextStepSound;

	private void Start()
	{
		m_CharacterController = GetComponent<CharacterController>();
		m_AudioSource = GetComponent<AudioSource>();
		if (m_Camera == null)
			m_Camera = GetComponentInChildren<Camera>();
	}

	private void Update()
	{
		if (RotateIt)
			RotateView();
		m_IsWalking = !Input.GetKey(KeyCode.LeftShift);
		Vector3 move = transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal");
		move.y = 0;
		if (move.magnitude > 1)
			move = move.normalized;
		Moves = move.magnitude > 0;
		Vector3 step = move * (m_IsWalking ? m_WalkSpeed : m_RunSpeed) * Time.deltaTime;
		m_CharacterController.Move(step);
		m_StepCycle += step.magnitude;
		if (m_StepCycle >= m_StepInterval)
		{
			m_StepCycle -= m_StepInterval;
			PlayFootStepAudio();
		}
	}

	// A controller switched off stands still.
	private void OnDisable()
	{
		Moves = false;
		m_IsWalking = true;
	}

	private void RotateView()
	{
		transform.rotation = transform.rotation * Quaternion.Euler(0, Input.GetAxis("Mouse X") * m_MouseSensitivity, 0);
		if (m_Camera == null)
			return;
		Vector3 angles = m_Camera.transform.localEulerAngles;
		float pitch = angles.x > 180 ? angles.x - 360 : angles.x;
		pitch = Mathf.Clamp(pitch - Input.GetAxis("Mouse Y") * m_MouseSensitivity, -80, 80);
		m_Camera.transform.localEulerAngles = new Vector3(pitch, angles.y, angles.z);
	}

	private void PlayFootStepAudio()
	{
		// Each step is a noise: the monsters out (tagged "WomanGhost") hear it.
		foreach (GameObject monster in GameObject.FindGameObjectsWithTag("WomanGhost"))
			monster.SendMessage("Stepped", SendMessageOptions.DontRequireReceiver);
		AudioClip clip = m_FootstepSounds[m_NextStepSound];
		m_NextStepSound = (m_NextStepSound + 1) % m_FootstepSounds.Length;
		if (clip != null && m_AudioSource != null)
			m_AudioSource.PlayOneShot(clip);
	}
}
