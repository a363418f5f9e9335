/*
 * Lays the road as pieces end to end along z, cycling through the current map's pieces. Start must
 * set the map before it lays the first piece at the origin. After that, each frame adds at most
 * one piece ahead and drops at most one behind.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenNextRoad : MonoBehaviour {
    public List<GameObject> cacheRoad;
    [SerializeField]
    private List<GameObject> curMap;
    public List<GameObject> beachMap;

    [SerializeField]
    private Transform roadParent;
    private int lastedMap;


    // Use this for initialization
    void Start () {
        initListMap();
        spawnFirstRoad();
    }

    void Update () {
        spawnNextRoad();
    }

    /// <summary>
    /// Keeps the road laid 3 pieces ahead of the player, taking the map's pieces in turn, and drops
    /// the pieces left behind.
    /// </summary>
    private void spawnNextRoad() {
        float playerZ = CarControl.PlayerCarControl.transform.position.z;
        GameObject last = cacheRoad[cacheRoad.Count - 1];
        float size = last.GetComponent<RoadBase>().size;
        // With pieces 50 long and the player at z 0, a piece is added each frame until the last
        // one starts at 150.
        if (last.transform.position.z < playerZ + size * 3) {
            lastedMap = (lastedMap + 1) % curMap.Count;
            GameObject road = Instantiate(curMap[lastedMap]);
            cacheRoad.Add(road);
            road.transform.position = new Vector3(0, 0, last.transform.position.z + size);
            road.transform.SetParent(roadParent);
        }
        GameObject first = cacheRoad[0];
        // A piece goes once its far end lies more than one length of the last piece behind the
        // player.
        if (first.transform.position.z + first.GetComponent<RoadBase>().size < playerZ - size) {
            cacheRoad.RemoveAt(0);
            Destroy(first);
        }
    }

    private void spawnFirstRoad() {
        GameObject road = Instantiate(curMap[0]);
        cacheRoad.Add(road);
        road.transform.position = new Vector3(0, 0, 0);
        road.transform.SetParent(roadParent);
        lastedMap = 0;
    }

    void initListMap() {
        curMap = beachMap;
    }
}
