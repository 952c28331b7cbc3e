using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject ship;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the camera keeps facing the ship as it moves.
        transform.LookAt(ship.transform.position);
    }
}
