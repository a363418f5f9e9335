using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The paints each car owns, kept in "CARPAINT" plus the car id + 1 as a comma list such as "0,4,".
/// Every car comes with paint 0.
/// </summary>
public class PaintData : MonoBehaviour
{
	public int[] paints = {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11};
	public int curPaint;
	// One lock icon per paint in the paint list, shown while the current car lacks that paint.
	public GameObject[] locks;

	void Awake()
	{
		for (int i = 0; i < GetComponent<CarData>().cars.Length; i++)
		{
			if (!PlayerPrefs.HasKey("CARPAINT" + (i + 1)))
				PlayerPrefs.SetString("CARPAINT" + (i + 1), "0,");
		}
	}

	public List<int> getPaint(int carId)
	{
		List<int> paintHaves = new List<int>();
		foreach (string paint in PlayerPrefs.GetString("CARPAINT" + (carId + 1)).Split(','))
		{
			if (!paint.Equals(string.Empty) && !paint.Equals(" "))
				paintHaves.Add(int.Parse(paint));
		}
		return paintHaves;
	}

	public bool isHadPaint(int carId, int paintId)
	{
		return getPaint(carId).Contains(paintId);
	}

	public void savePaint(int carId, int paintId)
	{
		if (!isHadPaint(carId, paintId))
			PlayerPrefs.SetString("CARPAINT" + (carId + 1), PlayerPrefs.GetString("CARPAINT" + (carId + 1)) + paintId + ",");
	}

	/// <summary>
	/// An owned paint becomes the car's active paint. In the paint tab the buy button offers a
	/// paint the car lacks.
	/// </summary>
	public void onChangePaint(int paintId)
	{
		curPaint = paintId;
		int carId = GetComponent<CarData>().curCar;
		bool had = isHadPaint(carId, paintId);
		if (had)
			PlayerPrefs.SetInt("ACTIVEPAINT" + carId, paintId);
		Shops shops = GetComponent<Shops>();
		if (!shops.isBuyCar)
		{
			if (had)
				shops.disableBuy();
			else
				shops.enableBuy(paintId);
		}
	}

	public void setUI()
	{
		int carId = GetComponent<CarData>().curCar;
		for (int i = 0; i < locks.Length; i++)
		{
			locks[i].SetActive(!isHadPaint(carId, i));
		}
	}
}
