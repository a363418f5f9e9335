using UnityEngine;

/// <summary>
/// Man4 code.
/// </summary>
public class Man4Code : MonoBehaviour {
	
	//called at the begin of game
	void Start () {
		
	}
	
	//called when each frame updated(renew)
	void Update () {
		
	}
}
