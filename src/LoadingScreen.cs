/*
 * Loads build index 1 as soon as this scene starts.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{

	void Start ()
	{
		loadNextSence ();
	}

	void loadNextSence()
	{
		Application.LoadLevel(1);
	}
}
