using UnityEngine;

/// <summary>
/// Press F to hide the current car and show the next.
/// </summary>
public class TakePicture : MonoBehaviour
{
    public GameObject[] listCar;
    int i;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Stops at the last car; starts from index 0, never wraps back.
        if (Input.GetKeyDown(KeyCode.F) && i + 1 < listCar.Length)
        {
            listCar[i].SetActive(false);
            i += 1;
            listCar[i].SetActive(true);
        }
    }
}
