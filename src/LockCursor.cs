/*
 * Each frame, applies lock1 to the cursor: locked and hidden when true, free and visible when
 * false.
 */
using System;

[Serializable]
public class LockCursor : UnityEngine.MonoBehaviour
{
	public bool lock1;

	public LockCursor()
	{
		lock1 = true;
	}

	public virtual void Update()
	{
		if (lock1 == true)
		{
			UnityEngine.Cursor.lockState = UnityEngine.CursorLockMode.Locked;
			UnityEngine.Cursor.visible = false;
		}
		else
		{
			UnityEngine.Cursor.lockState = UnityEngine.CursorLockMode.None;
			UnityEngine.Cursor.visible = true;
		}
		// A held left mouse button locks the cursor again while lock1 is true.
		if (UnityEngine.Input.GetMouseButton(0) && lock1 == true)
		{
			UnityEngine.Cursor.lockState = UnityEngine.CursorLockMode.Locked;
			UnityEngine.Cursor.visible = false;
		}
	}

	public virtual void Main()
	{
	}
}
