using UnityEngine;

/// <summary>
/// Paints a car model in one of the 12 paints: white, cobalt, black, red, pink, blue, brown,
/// purple, orange, yellow, grey and green.
/// </summary>
public class ColorCar : MonoBehaviour
{
	public int ColorCarIndex;
	public Color[] colors = {
		new Color(1, 1, 1, 1), new Color(0, 0.28f, 0.67f, 1), new Color(0, 0, 0, 1), new Color(1, 0, 0, 1),
		new Color(1, 0.41f, 0.71f, 1), new Color(0, 0, 1, 1), new Color(0.55f, 0.27f, 0.07f, 1), new Color(0.5f, 0, 0.5f, 1),
		new Color(1, 0.55f, 0, 1), new Color(1, 0.92f, 0.016f, 1), new Color(0.5f, 0.5f, 0.5f, 1), new Color(0, 0.5f, 0, 1)
	};

	public void SetColor(int index)
	{
		ColorCarIndex = index;
		Renderer body = GetComponentInChildren<Renderer>();
		if (body != null)
			body.material.SetColor("_Color", colors[index]);
	}

	public void NextColor()
	{
		SetColor((ColorCarIndex + 1) % colors.Length);
	}

	public void PrevColor()
	{
		SetColor((ColorCarIndex + colors.Length - 1) % colors.Length);
	}
}
