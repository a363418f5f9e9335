using System.Collections.Generic;
using UnityEngine;

public class NGenNextRoad : MonoBehaviour {
    public List<GameObject> cacheRoad;
    [SerializeField]
    private List<GameObject> curMap;
    public List<GameObject> beachMap;

    [SerializeField]
    private Transform roadParent;
    private int lastedMap;


    // Use this for initialization
    void Start () {

    }

    private void spawnNextRoad() {
    }

    private void spawnFirstRoad() {
        // curMap must hold at least one prefab first, for example via initListMap; an empty list
        // throws here.
        GameObject road = Instantiate(curMap[0]);
        cacheRoad.Add(road);
        road.transform.position = new Vector3(0, 0, 0);
        road.transform.SetParent(roadParent);
        lastedMap = 0;
    }

    void initListMap() {
        // Shares the same list object as beachMap, not a copy.
        curMap = beachMap;
    }
}
