using UnityEngine;

public class WavePropagator : MonoBehaviour
{
    public float speed;

    Transform wavePropogator;
    // True on the waves a click places, so only the first wave answers clicks, one wave each.
    bool placed;
    // Start is called before the first frame update
    void Start()
    {
        wavePropogator = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1") && !placed)
        {
            Vector3 mousePos = Input.mousePosition;
            // Sets how far from the camera the clicked point is placed in the world.
            mousePos.z = 19.3f;
            Vector3 objectPos = Camera.main.ScreenToWorldPoint(mousePos);

            Instantiate(wavePropogator, objectPos, Quaternion.identity).GetComponent<WavePropagator>().placed = true;
        }

        Vector3 temp = wavePropogator.localScale;
        // Multiplying every frame compounds the growth: speed 1 keeps the size, above 1 grows it
        // and below 1 shrinks it.
        wavePropogator.localScale = new Vector3(temp.x * speed, temp.y * speed, temp.z * speed);
    }
}
