/*
 * Holds per-road-piece settings and scene references; it defines no behaviour, because Start is
 * empty.
 */
using UnityEngine;

public class RoadBase : MonoBehaviour {
    public string name;
    public int id;
    public float size = 70;
    public int number = 5;
    public GameObject Snow;
    public GameObject Dust;
    public Transform player;
    public GenNextRoad gnr;
    CarControl playerControl;
	void Start () {
	
	}
}
