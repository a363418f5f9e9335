using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays rows of coins ahead of the player through Spawner, now and then with a Magnetic or Nitro
/// pick-up. A coin the car reaches, or one the magnet pulls in, adds to the player's coins.
/// </summary>
public class GenCoin : MonoBehaviour
{
	public GameObject coinPrefab;
	public GameObject magneticPrefab;
	public GameObject nitroPrefab;
	public SoundCoin soundCoin;
	public float[] lanes = {-3.75f, -1.25f, 1.25f, 3.75f};
	public int coinsInRow = 5;
	public float coinGap = 3;
	public float rowGap = 40;
	public float spawnDistance = 120;
	public float pickDistance = 1.5f;
	public float magneticDistance = 10;
	public float magneticSpeed = 60;
	// Chance in percent that a row also gets a pick-up.
	public int itemPercent = 20;

	private List<GameObject> coins = new List<GameObject>();
	private float nextRowZ;

	void Start()
	{
		nextRowZ = CarControl.PlayerCarControl.transform.position.z + rowGap;
	}

	void Update()
	{
		CarControl player = CarControl.PlayerCarControl;
		Vector3 playerPos = player.transform.position;
		while (nextRowZ < playerPos.z + spawnDistance)
		{
			spawnRow(nextRowZ);
			nextRowZ += rowGap;
		}

		for (int i = coins.Count - 1; i >= 0; i--)
		{
			GameObject coin = coins[i];
			if (coin == null || !coin.activeSelf)
			{
				coins.RemoveAt(i);
				continue;
			}
			float distance = Vector3.Distance(coin.transform.position, playerPos);
			if (player.isMagnetic && distance < magneticDistance)
			{
				coin.transform.position = Vector3.MoveTowards(coin.transform.position, playerPos, magneticSpeed * Time.deltaTime);
				distance = Vector3.Distance(coin.transform.position, playerPos);
			}
			if (distance < pickDistance && !player.isDead)
			{
				player.coin++;
				soundCoin.SoundEatCoin();
				Spawner.DestroyObject(coin);
				coins.RemoveAt(i);
			}
			else if (coin.transform.position.z < playerPos.z - 10)
			{
				Spawner.DestroyObject(coin);
				coins.RemoveAt(i);
			}
		}
	}

	void spawnRow(float z)
	{
		int lane = Random.Range(0, lanes.Length);
		for (int i = 0; i < coinsInRow; i++)
		{
			coins.Add(Spawner.Spawn(coinPrefab, new Vector3(lanes[lane], 0.52f, z + i * coinGap), Quaternion.identity));
		}
		if (Random.Range(0, 100) < itemPercent)
		{
			int itemLane = (lane + Random.Range(1, lanes.Length)) % lanes.Length;
			GameObject item = Random.Range(0, 2) == 0 ? magneticPrefab : nitroPrefab;
			Spawner.Spawn(item, new Vector3(lanes[itemLane], 0.52f, z), Quaternion.identity);
		}
	}
}
