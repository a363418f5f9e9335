/*
 * Spins this object about the world Y axis at speed degrees per second while man2 is active.
 */
using UnityEngine;

public class RotationCar : MonoBehaviour {

	public GameObject man2;
	public float speed = 1.0f;

	void Awake ()
	{
		print ("AWAKE");
		Application.targetFrameRate = 24;
	}

	void Start()
	{
		// A zero timeScale makes deltaTime zero, which would freeze the rotation in Update.
		if (Time.timeScale== 0) {
			Time.timeScale= 1;
		}
	}


	void Update () {
		if(man2.activeSelf) transform.Rotate(0, speed * Time.deltaTime, 0, Space.World);
	
	}

}
