using UnityEngine;

/// <summary>
/// Enemy car component; its Start and Update currently do nothing.
/// </summary>
public class NGenCarEnemy : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
