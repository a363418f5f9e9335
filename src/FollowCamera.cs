using UnityEngine;

/// <summary>
/// Keeps the main camera behind the player car while isFollow is set; a crash clears it.
/// </summary>
public class FollowCamera : MonoBehaviour
{
	public bool isFollow = true;
	public Vector3 offset = new Vector3(0, 4, -8);

	void LateUpdate()
	{
		if (isFollow && CarControl.PlayerCarControl != null)
		{
			Vector3 target = CarControl.PlayerCarControl.transform.position;
			// The camera stays on the road's centre line and follows only the distance.
			transform.position = new Vector3(offset.x, target.y + offset.y, target.z + offset.z);
		}
	}
}
