using UnityEngine;

/// <summary>
/// Destroys its own GameObject destroyTime seconds after Start.
/// </summary>
public class DestroyThisTimed : MonoBehaviour
{
		public float destroyTime = 5f;
	
		// Use this for initialization
		void Start ()
		{
				Destroy (gameObject, destroyTime);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
