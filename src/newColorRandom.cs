using UnityEngine;

public class newColorRandom : MonoBehaviour {
	public Material CarMaterial;
	public Color[] ListColorRandom;

	void OnEnable()
	{
		// _Shininess on the shared material counts enabled instances in steps of 0.1. Only the
		// instance that brings it to 0.1 picks a colour; the count is rounded, as steps of 0.1
		// add up with float error.
		CarMaterial.SetFloat ("_Shininess", CarMaterial.GetFloat ("_Shininess") + 0.1f);
		
		if (Mathf.RoundToInt (CarMaterial.GetFloat ("_Shininess") * 10) == 1) {
			// The integer Range excludes its maximum, so this uses indices 0–9 and needs at least
			// ten colours.
			CarMaterial.SetColor ("_Color", ListColorRandom [UnityEngine.Random.Range (0, 10)]);
		}
	}

	void OnDisable()
	{
		CarMaterial.SetFloat ("_Shininess", CarMaterial.GetFloat ("_Shininess") - 0.1f);
	}

}
