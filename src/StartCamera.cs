using UnityEngine;

public class StartCamera : MonoBehaviour
{
    public Camera maincam;
    public GameObject ship;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        maincam.transform.LookAt(ship.transform);
        // The sideways drift after LookAt moves the camera around the ship at one unit per second.
        maincam.transform.Translate(Vector3.right * Time.deltaTime);
    }
}
