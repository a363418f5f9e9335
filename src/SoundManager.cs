using UnityEngine;

/// <summary>
/// Sound manager.
/// </summary>
public class SoundManager : MonoBehaviour {

	private static SoundManager instance = null;

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>The instance.</value>
	public static SoundManager Instance { get { return instance; } }

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
		// Only the first object becomes the instance and is kept across loads; later copies are
		// destroyed.
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		}
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
	
	}
}
