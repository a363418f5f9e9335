using UnityEngine;

public class BillBoard : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the camera's rotation so the sprite stays parallel to the view.
        this.transform.rotation = Camera.main.transform.rotation;
    }
}
