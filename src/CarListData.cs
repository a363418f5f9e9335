using UnityEngine;

/// <summary>
/// The stats of the 18 cars. Each scene holds one; Awake makes it CAR_LIST and loads the saved
/// stats, which are stored as stat/10 under the car index plus "speed", "power" or "brake".
/// </summary>
public class CarListData : MonoBehaviour
{
	public static CarListData CAR_LIST;

	public CarStat[] carList;

	private const int NUMBER_CAR = 18;
	private const float MAX_STAT = 10;
	// Cars 0 to 11 cost the same as in the menu shop; the last six continue the rise.
	private int[] prices = {500, 1500, 3000, 5000, 7000, 9000, 11000, 14000, 18000, 22000, 27000, 35000,
		40000, 45000, 50000, 55000, 60000, 70000};

	void Awake()
	{
		CAR_LIST = this;
		carList = new CarStat[NUMBER_CAR];
		for (int i = 0; i < NUMBER_CAR; i++)
		{
			// Stats grow with the car's index, and each can be upgraded 3 times up to 10.
			float stat = 2 + i / 3;
			CarStat car = new CarStat();
			car.price = prices[i];
			car.inCreaseSpeed = loadStat(i, "speed", stat);
			car.maxSpeed = loadStat(i, "power", stat);
			car.brake = loadStat(i, "brake", stat);
			car.UpdateMaxSpeed = Mathf.Clamp(stat + 3, 0, MAX_STAT);
			car.UpdateMaxPower = Mathf.Clamp(stat + 3, 0, MAX_STAT);
			car.UpdateMaxBrake = Mathf.Clamp(stat + 3, 0, MAX_STAT);
			carList[i] = car;
		}
	}

	/// <summary>
	/// A stat never saved is written with its starting value, so the upgrade popup can show it.
	/// </summary>
	private float loadStat(int carId, string stat, float value)
	{
		if (!PlayerPrefs.HasKey(carId + stat))
		{
			PlayerPrefs.SetFloat(carId + stat, value / 10f);
		}
		return Mathf.RoundToInt(PlayerPrefs.GetFloat(carId + stat) * 10);
	}

	/// <summary>
	/// Raises one stat by 1, up to its cap: 1 speed, 2 power, 3 brake. Then saves it as stat/10.
	/// </summary>
	public void SaveChangeData(int carId, int statType)
	{
		CarStat car = carList[carId];
		switch (statType)
		{
			case 1:
				if (car.inCreaseSpeed < car.UpdateMaxSpeed)
					car.inCreaseSpeed += 1;
				PlayerPrefs.SetFloat(carId + "speed", car.inCreaseSpeed / 10f);
				break;
			case 2:
				if (car.maxSpeed < car.UpdateMaxPower)
					car.maxSpeed += 1;
				PlayerPrefs.SetFloat(carId + "power", car.maxSpeed / 10f);
				break;
			case 3:
				if (car.brake < car.UpdateMaxBrake)
					car.brake += 1;
				PlayerPrefs.SetFloat(carId + "brake", car.brake / 10f);
				break;
		}
	}
}
