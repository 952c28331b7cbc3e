using UnityEngine;

/// <summary>
/// Tilts the ship from the players' combined weight, slides it sideways along the tilt, and sinks
/// it once a hazard is hit.
/// </summary>
public class ShipMovement : MonoBehaviour
{
    //public global variables
    public GameObject leftCam;
    public GameObject midCam;
    public GameObject rightCam;
    public GameObject Loss;
    public GameObject _camera;

    //local variables
    private float speed = 4.0f;
    private float minRotation = -25.0f;
    private float maxRotation = 25.0f;
    public float sidePosLimit = 15f;
    /// <summary>
    /// Static so every PlayerMovement can add to it through UpdateWeight; this class never resets
    /// it, so it carries over from frame to frame.
    /// </summary>
    private static float totalWeight;
    private float rotationZ;
    private float sidewaysMovement;
    private float sidewaysSpeed = 10f;

    private bool alive;

    // Start is called before the first frame update
    //rot of the ship is initialised to 0
    //alive is true
    //loss image is set to false
    void Start()
    {
        rotationZ = 0;
        sidewaysMovement = 0;
        alive = true;
        Loss.SetActive(false);
    }

    //if alive is true then rotate the ship, moves the ship world sideways, and moves the camera
    //else gradually moves the ship under water and sets the loss image to true
    void FixedUpdate()
    {
        if (alive){
            rotateShip();
            moveShip();
            moveCamera();
        }
        else {
            // Sinks 2 units per second until the parent reaches y -6, then holds there.
            if (transform.parent.transform.position.y > -6f)
            {
                transform.parent.transform.Translate(Vector3.down * Time.deltaTime * 2f);
            }
            Loss.SetActive(true);
        }
    }

    public static void UpdateWeight(float weight)
    {
        totalWeight += weight;
        // The clamp bounds the tilt rate: with speed 4 the ship turns at most 16 degrees per
        // second.
        totalWeight = Mathf.Clamp(totalWeight, -4f, 4f);
    }

    //the whole ship is moved forward as well as in the x direction. Clamps the x direction
    private void moveShip() {
        // The grandparent carries the forward motion, while the parent takes the sideways slide.
        transform.parent.parent.transform.Translate(Vector3.forward * Time.deltaTime * speed);

        // localRotation.z is a quaternion component, not degrees; at the 25 degree limit it is
        // about 0.216, giving a slide of about 2.2 units per second.
        sidewaysMovement = transform.localRotation.z * Time.deltaTime;
        transform.parent.transform.Translate( new Vector3(-sidewaysMovement * sidewaysSpeed, 0f, 0f));

        Vector3 nextPosition = transform.parent.position;
        // Keeps the parent within ±sidePosLimit on x; moveCamera uses the same limit to pick a
        // camera spot.
        nextPosition.x = Mathf.Clamp(nextPosition.x, -sidePosLimit, sidePosLimit);
        transform.parent.transform.position = nextPosition;
    }

    //changes the rotation of the ship based on its speed, total weight, and rotation
    private void rotateShip() {
        rotationZ += speed * Time.deltaTime * totalWeight;
        // The angle is kept in rotationZ, because reading it back from the transform would give 0
        // to 360 and break the ±25 clamp.
        rotationZ = Mathf.Clamp(rotationZ, minRotation, maxRotation);
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, rotationZ);
    }

    //moves the camera based on the ship position in the world depending on the positions set up with the camera positions
    private void moveCamera() {
        // At the positive limit the camera heads to leftCam, at the negative limit to rightCam,
        // otherwise to midCam, all at 2 units per second.
        if (transform.parent.transform.position.x >= sidePosLimit) {
            float step =  2f * Time.deltaTime; // calculate distance to move
            _camera.transform.position = Vector3.MoveTowards(_camera.transform.position, leftCam.transform.position, step);
        }
        else if (transform.parent.transform.position.x <= -sidePosLimit) {
            float step =  2f * Time.deltaTime; // calculate distance to move
            _camera.transform.position = Vector3.MoveTowards(_camera.transform.position, rightCam.transform.position, step);
        }
        else {
            float step =  2f * Time.deltaTime; // calculate distance to move
            _camera.transform.position = Vector3.MoveTowards(_camera.transform.position, midCam.transform.position, step);
        }
    }
    
    //if the object hits an object with the tag "hazard" then the debug writes "Hit" and the alive boolean is set to false
    void OnTriggerEnter(Collider other)
    {
        // Nothing here sets alive back to true, so once hit the ship keeps sinking and the loss
        // image stays.
        if (other.gameObject.tag == "hazard")
        {
            Debug.Log ("Hit");
            alive = false;
        }
    }
}
