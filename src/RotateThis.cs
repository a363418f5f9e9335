using UnityEngine;

/// <summary>
/// Rotate this.
/// </summary>
public class RotateThis : MonoBehaviour {

	/// <summary>
	/// Rotation speed is in degrees per second on each axis; multiplying by deltaTime makes the
	/// speed independent of frame rate.
	/// </summary>
	public float rotationSpeedX = 90f;
	//x-axis degree rotation speed.
	public float rotationSpeedY;
	//y-axis degree rotation speed.
	public float rotationSpeedZ;
	//z-axis degree rotation speed.
	
	void Start() {}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update() {
		gameObject.transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
}
