/*
 * Loads map and car prefabs from Resources into static arrays so later scenes can read them. The
 * loads run as chained coroutines: 7 beach maps, then 6 city maps, then 4 "de" maps, then 16 cars,
 * and each item advances a loading bar and label. After the last car it loads build index 1.
 */
using UnityEngine;
using System.Collections;

public class LoadMapHelper : MonoBehaviour
{
	public static GameObject[]  beachMaps;
	public static GameObject[]  cityMaps;
	public static GameObject[]  deMaps;
	public static GameObject[]  cars;
	
	public GameObject[] map2;
	
	public float mapPercent;
	public float carPercent;
	public UILabel loadingStatus;
	public UISprite loadingBar;
	
	float maxCount;
	
	public float curCount;
	
	// Use this for initialization
	void Start ()
	{
		// This total is 17 maps (7 + 6 + 4) plus 16 cars.
		maxCount = 17 + 16;
		
		callLoadBeachMaps();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Pressing X starts car loading again and reallocates the cars array.
		if(Input.GetKeyDown(KeyCode.X))
		{
			callLoadCars();
		}
	}
	
	void updateStatus(string name)
	{
	}

	void updateBarMap()
	{
		curCount++;
		mapPercent++;
		// mapPercent counts the maps loaded so far; after the 7 beach maps the fill is 7/17 ≈ 0.41
		// and the label reads 41%.
		loadingBar.fillAmount = mapPercent/17f;
		
		loadingStatus.text = "Loading map ... ("+(int)(mapPercent*100/17)+"%)";
	}
	
	void updateBarCar()
	{
		curCount++;
		carPercent++;
		loadingBar.fillAmount = carPercent/16f;
		
		loadingStatus.text = "Loading car ... ("+(int)(carPercent*100/16)+"%)";
	}
	
	public void callLoadCars()
	{
		cars = new GameObject[16];
		
		StartCoroutine(loadCars());
	}
	
	public void callLoadBeachMaps()
	{
		beachMaps = new GameObject[7];

		StartCoroutine(loadBeachMap());
	}
	
	IEnumerator loadBeachMap()
	{
		yield return new WaitForSeconds(0.5f);
		
		loadingStatus.text = "Loading map ...(0%)";
		
		beachMaps[0] = Resources.Load("Maps/beach_1") as GameObject;
		updateBarMap();
		
		beachMaps[1] = Resources.Load("Maps/beach_2") as GameObject;
		updateBarMap();
		
		beachMaps[2] = Resources.Load("Maps/beach_3") as GameObject;
		updateBarMap();
		
		beachMaps[3] = Resources.Load("Maps/beach_4") as GameObject;
		updateBarMap();
		
		beachMaps[4] = Resources.Load("Maps/beach_5") as GameObject;
		updateBarMap();
		
		beachMaps[5] = Resources.Load("Maps/beach_6") as GameObject;
		updateBarMap();
		
		beachMaps[6] = Resources.Load("Maps/beach_7") as GameObject;
		updateBarMap();

		// Each map group loads with no yield between items. The chain moves to the next group only
		// once its last slot is non-null.
		yield return new WaitUntil(() => beachMaps[6] != null);
		callLoadCtyMaps();
	}
	
	public void callLoadCtyMaps()
	{
		cityMaps = new GameObject[6];
	
		StartCoroutine(loadCtyMap());
	}
	
	IEnumerator loadCtyMap()
	{
		cityMaps[0] = Resources.Load("Maps/cty_1") as GameObject;
		updateBarMap();
		
		cityMaps[1] = Resources.Load("Maps/cty_2") as GameObject;
		updateBarMap();
		
		cityMaps[2] = Resources.Load("Maps/cty_4") as GameObject;
		updateBarMap();
		
		cityMaps[3] = Resources.Load("Maps/cty_5") as GameObject;
		updateBarMap();
		
		cityMaps[4] = Resources.Load("Maps/cty_6") as GameObject;
		updateBarMap();
		
		cityMaps[5] = Resources.Load("Maps/cty_7") as GameObject;
		updateBarMap();

		yield return new WaitUntil(() => cityMaps[5] != null);
		
		callLoadDeMaps();
	}
	
	public void callLoadDeMaps()
	{
		deMaps = new GameObject[4];
		
		StartCoroutine(loadDeMap());
	}
	
	IEnumerator loadDeMap()
	{
		deMaps[0] = Resources.Load("Maps/de_new1") as GameObject;
		updateBarMap();
		
		deMaps[1] = Resources.Load("Maps/de_new2") as GameObject;
		updateBarMap();
		
		deMaps[2] = Resources.Load("Maps/de_new5") as GameObject;
		updateBarMap();
		
		deMaps[3] = Resources.Load("Maps/de_new6") as GameObject;
		updateBarMap();
		
		yield return new WaitUntil(() => deMaps[3] != null);
		
		callLoadCars();
	}
	
	IEnumerator loadCars()
	{
		loadingStatus.text = "Loading car ...(0%)";
		
		for(int i=0; i<cars.Length; i++)
		{
			cars[i] = Resources.Load("Cars/Car"+ (i+1)) as GameObject;
			updateBarCar();
			
			// The 0.1 s pause per car lets the bar redraw between cars, so car loading takes at
			// least 1.6 s.
			yield return new WaitForSeconds(0.1f);
		}

		yield return new WaitUntil(() => cars[15] != null);
		// Switches to build index 1 once the last car slot is filled.
		Application.LoadLevel(1);
	}
}
