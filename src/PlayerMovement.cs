using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    //public global variables
    public float speed = 10f;

       //local variables
    public GameObject centerOfShip;
    private float distanceFromCenter;

    public AudioSource death;

    // Start is called before the first frame update
    void Start()
    {
        //find center of mass of ship
        centerOfShip = GameObject.Find("COM");
        
        //find the game object with the death noise and store it in variable
        death = GameObject.Find("death noise").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    //checks distance between player and center of ship
    //player position is added to the COM
    //new movement is added to player and dependent on input
    //if best of movement is not at 0 then an animation is triggered
    void Update()
    {
        // Distance is given a sign by side: positive when the player has lower x than the centre,
        // negative when higher.
        distanceFromCenter = Vector3.Distance(centerOfShip.transform.position, transform.position);
        
        if (transform.position.x > centerOfShip.transform.position.x)
        {
            distanceFromCenter = -distanceFromCenter;
        }
        // Called every frame, so each player's share is added again every frame and ShipMovement
        // clamps the running total to ±4. A player 5 units away on the low x side adds 0.5 per
        // frame.
        ShipMovement.UpdateWeight(distanceFromCenter / 10f);

        // The input axes are picked by the name Instantiate gives the copy, so this only matches
        // prefabs named RedPlayer, BluePlayer, GreenPlayer and YellowPlayer.
        if (this.gameObject.name == "RedPlayer(Clone)")
        {
            // The vertical axis is negated, so pushing up moves the player toward negative z.
            Vector3 move = new Vector3(Input.GetAxis("h_p1"), 0f, -Input.GetAxis("v_p1"));

            // Scaled by deltaTime so speed is in units per second at any frame rate.
            transform.position = transform.position + move * speed * Time.deltaTime;
           // One of the two triggers is set every frame, whether moving or idle.
           if (move != Vector3.zero) GetComponent<Animator>().SetTrigger("IsMoving"); else GetComponent<Animator>().SetTrigger("IsIdle");
        }
        else if (this.gameObject.name == "BluePlayer(Clone)")
        {
            Vector3 move2 = new Vector3(Input.GetAxis("h_p2"), 0f, -Input.GetAxis("v_p2"));

            transform.position = transform.position + move2 * speed * Time.deltaTime;
            if (move2 != Vector3.zero) GetComponent<Animator>().SetTrigger("IsMoving"); else GetComponent<Animator>().SetTrigger("IsIdle");
        }
        else if (this.gameObject.name == "GreenPlayer(Clone)")
        {
            Vector3 move3 = new Vector3(Input.GetAxis("h_p3"), 0f, -Input.GetAxis("v_p3"));

            transform.position = transform.position + move3 * speed * Time.deltaTime;
             if (move3 != Vector3.zero) GetComponent<Animator>().SetTrigger("IsMoving"); else GetComponent<Animator>().SetTrigger("IsIdle");
        }
        else if (this.gameObject.name == "YellowPlayer(Clone)")
        {
            Vector3 move4 = new Vector3(Input.GetAxis("h_p4"), 0f, -Input.GetAxis("v_p4"));
            transform.position = transform.position + move4 * speed * Time.deltaTime;
             if (move4 != Vector3.zero) GetComponent<Animator>().SetTrigger("IsMoving"); else GetComponent<Animator>().SetTrigger("IsIdle");
        }  
        
    }

//checks if player collides with water
//if collides then turn of the individual player gameobject and plays the death noise
    void OnTriggerEnter(Collider other)
    {
        // Entering water flags the death for DeathManager to count down, and deactivating the
        // object stops its Update until it is respawned.
        if (other.gameObject.tag == "Water")
        {
            death.Play();

            if(this.gameObject.name == "RedPlayer(Clone)")
            {
                DeathManager.player1dead = true;
                this.gameObject.SetActive(false);
                
            }
            if(this.gameObject.name == "BluePlayer(Clone)")
            {
                DeathManager.player2dead = true;
                this.gameObject.SetActive(false);
            }
            if(this.gameObject.name == "GreenPlayer(Clone)")
            {
                DeathManager.player3dead = true;
                this.gameObject.SetActive(false);
            }
            if(this.gameObject.name == "YellowPlayer(Clone)")
            {
                DeathManager.player4dead = true;
                this.gameObject.SetActive(false);
            }
        }  
    }
}
