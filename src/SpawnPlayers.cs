using UnityEngine;

public class SpawnPlayers : MonoBehaviour
{
    public Transform parent;
    
    //game object of the four players
    public GameObject RedPlayer;
    public GameObject BluePlayer;
    public GameObject GreenPlayer;
    public GameObject YellowPlayer;

    //bool values taken from another script
    private bool p1Active = PlayerAddition.p1Active;
    private bool p2Active = PlayerAddition.p2Active;
    private bool p3Active = PlayerAddition.p3Active;
    private bool p4Active = PlayerAddition.p4Active;
    // Start is called before the first frame update
    void Start()
    {
        //find the Ship1 game object
        parent = GameObject.Find("Ship1").transform;
        //if the bool values are true the player is spawned on the ship
        if (p1Active){
            // Spawn spots form a 2 by 2 grid: x ±1.5, z -1 or -2.5, height 5.
            GameObject redplayer = Instantiate(RedPlayer, new Vector3(-1.5f, 5, -1),Quaternion.identity);
            redplayer.transform.SetParent(parent);

        }

        if (p2Active){
            GameObject blueplayer = Instantiate(BluePlayer, new Vector3(1.5f, 5, -1),Quaternion.identity);
            blueplayer.transform.SetParent(parent);

        }

        if (p3Active){
            GameObject greenplayer = Instantiate(GreenPlayer, new Vector3(-1.5f, 5, -2.5f),Quaternion.identity);
            greenplayer.transform.SetParent(parent);

        }

        if (p4Active){
            GameObject yellowplayer = Instantiate(YellowPlayer, new Vector3(1.5f, 5, -2.5f),Quaternion.identity);
            yellowplayer.transform.SetParent(parent);

        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
