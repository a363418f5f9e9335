using UnityEngine;

/// <summary>
/// Keeps a pool of traffic cars on the lanes ahead of the player. Each car gets its pool index as
/// id, and a car left behind is handed back through disableCar and placed ahead again.
/// </summary>
public class GenCarEnemy : MonoBehaviour {
	public static GenCarEnemy ins;

	public GameObject[] carPrefabs;
	public int poolSize = 8;
	public float spawnDistance = 90;
	public float minGap = 14;
	public float maxGap = 30;

	private CarEnemyControl[] cars;
	private float lastSpawnZ;

	void Awake () {
		ins = this;
	}

    // Use this for initialization
    void Start () {
		cars = new CarEnemyControl[poolSize];
		for (int i = 0; i < poolSize; i++) {
			GameObject car = Instantiate(carPrefabs[i % carPrefabs.Length]);
			car.SetActive(false);
			car.transform.SetParent(transform);
			cars[i] = car.GetComponent<CarEnemyControl>();
			cars[i].id = i;
			cars[i].GENCAR = this;
		}
		lastSpawnZ = CarControl.PlayerCarControl.transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < cars.Length; i++) {
			if (!cars[i].gameObject.activeSelf) {
				spawnCar(cars[i]);
			}
		}
	}

	/// <summary>
	/// Places the car in a random lane ahead of the player and of the last car placed; its
	/// OnEnable then picks the lane it steers to.
	/// </summary>
	void spawnCar(CarEnemyControl car) {
		float playerZ = CarControl.PlayerCarControl.transform.position.z;
		lastSpawnZ = Mathf.Clamp(lastSpawnZ + Random.Range(minGap, maxGap), playerZ + spawnDistance, float.MaxValue);
		int lane = Random.Range(0, car.carPosX.Length);
		car.CheckLand = lane;
		car.canRun = true;
		car.transform.position = new Vector3(car.carPosX[lane], 0.52f, lastSpawnZ);
		car.transform.rotation = Quaternion.identity;
		car.gameObject.SetActive(true);
	}

	public void disableCar(int id) {
		cars[id].gameObject.SetActive(false);
	}
}
