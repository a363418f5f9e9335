using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The cars the player owns, kept in "CARHAVE" as a comma list such as "0,3,". Sits beside
/// GUI_Menu and Shops, and shows each car's lock and the buy button through Shops.
/// </summary>
public class CarData : MonoBehaviour
{
	public int[] cars = {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11};
	public int curCar;
	// One lock icon per car in the car list, shown while the car is not owned.
	public GameObject[] locks;

	public List<int> getCar()
	{
		List<int> carHaves = new List<int>();
		foreach (string car in PlayerPrefs.GetString("CARHAVE").Split(','))
		{
			if (!car.Equals(string.Empty))
				carHaves.Add(int.Parse(car));
		}
		return carHaves;
	}

	public bool isHadCar(int id)
	{
		return getCar().Contains(id);
	}

	public void addCar(int id)
	{
		if (!isHadCar(id))
			PlayerPrefs.SetString("CARHAVE", PlayerPrefs.GetString("CARHAVE") + id + ",");
	}

	/// <summary>
	/// Offers the car for sale at its price when it is not owned.
	/// </summary>
	public void checkBuy(int id)
	{
		if (isHadCar(id))
			GetComponent<Shops>().disableBuy();
		else
			GetComponent<Shops>().enableBuy(id);
	}

	/// <summary>
	/// An owned car becomes the last car played, which the menu shows on its next load.
	/// </summary>
	public void onChangeCar(int id)
	{
		curCar = id;
		if (isHadCar(id))
			PlayerPrefs.SetInt("LASTCAR", id);
		checkBuy(id);
	}

	public void setUI()
	{
		for (int i = 0; i < locks.Length; i++)
		{
			locks[i].SetActive(!isHadCar(i));
		}
	}

	/// <summary>
	/// Counts the cars that own every paint.
	/// </summary>
	public int getNumberCarFullColor()
	{
		PaintData paintData = GetComponent<PaintData>();
		int count = 0;
		for (int i = 0; i < cars.Length; i++)
		{
			if (paintData.getPaint(cars[i]).Count >= paintData.paints.Length)
				count++;
		}
		return count;
	}
}
