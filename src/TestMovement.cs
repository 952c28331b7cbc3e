using UnityEngine;

public class TestMovement : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float move = Input.GetAxis("Horizontal") * Time.deltaTime;
        // Horizontal input moves this object the opposite way, at two units per second.
        transform.Translate(Vector3.right * -move * 2f);
    }
}
