using UnityEngine;

/// <summary>
/// Cross-fades Obj to the clip animName over 0.2 s each time this component is enabled.
/// </summary>
public class PlayAnimOnEnable : MonoBehaviour
{
	public string animName;
	public Animation Obj;

	public void OnEnable()
	{
		Obj.CrossFade(animName, 0.2f);
	}
}
