/*
 * Respawns players who fell into the water. PlayerMovement sets a static dead flag and deactivates
 * the player. Each frame, that player's counter here runs down from spawnDelay. When it ends, the
 * flag clears, the counter resets and the player is reactivated above this object. The four
 * players are found by colour tag.
 */
using UnityEngine;

public class DeathManager : MonoBehaviour
{
    /// <summary>
    /// Static so PlayerMovement can set them through the class name without holding a reference;
    /// numbers 1 to 4 follow the Red, Blue, Green and Yellow tags.
    /// </summary>
    public static bool player1dead;
    public static bool player2dead;
    public static bool player3dead;
    public static bool player4dead;
    public int spawnTimer1;
    public int spawnTimer2;
    public int spawnTimer3;
    public int spawnTimer4;
    /// <summary>
    /// Counted in Update calls, so in frames, not seconds: with 120 the counter falls for 120
    /// frames and the respawn happens on the next one, the 121st after death.
    /// </summary>
    public int spawnDelay = 120;
    public GameObject player1;
    private GameObject player2;
    private GameObject player3;
    private GameObject player4;
    // Start is called before the first frame update
    void Start()
    {
        spawnTimer1 = spawnDelay;
        spawnTimer2 = spawnDelay;
        spawnTimer3 = spawnDelay;
        spawnTimer4 = spawnDelay;
        // FindGameObjectWithTag skips inactive objects, so a player not yet spawned leaves its
        // field null here.
        player1 = GameObject.FindGameObjectWithTag("RedPlayer");
        player2 = GameObject.FindGameObjectWithTag("BluePlayer");
        player3 = GameObject.FindGameObjectWithTag("GreenPlayer");
        player4 = GameObject.FindGameObjectWithTag("YellowPlayer");


    }

    // Update is called once per frame
    void Update()
    {
        // Players may appear after this object starts, so the lookups repeat while no player has
        // been found; all joined players appear together, and a dead one, being inactive, would be
        // found as nothing, so once found they are kept.
        if(player1 == null && player2 == null && player3 == null && player4 == null){
            player1 = GameObject.FindGameObjectWithTag("RedPlayer");
            player2 = GameObject.FindGameObjectWithTag("BluePlayer");
            player3 = GameObject.FindGameObjectWithTag("GreenPlayer");
            player4 = GameObject.FindGameObjectWithTag("YellowPlayer");
        }
        if(player1dead ){
            if(spawnTimer1>0){
                spawnTimer1--;
            }
            else{
                player1dead = false;
                spawnTimer1 = spawnDelay;
                player1.SetActive(true);
                // The player is placed at this object's x, a height of 10 and one unit behind its
                // z; with this object at (3, 0, 8) the player lands at (3, 10, 7).
                player1.transform.position = new Vector3(this.gameObject.transform.position.x, 10, -1+this.gameObject.transform.position.z);
            }

        }
        // Blue player, in the same steps as red; each slot has its own counter, so deaths that
        // overlap are timed separately.
        if(player2dead ){
            if(spawnTimer2>0){
                spawnTimer2--;
            }
            else{
                player2dead = false;
                spawnTimer2 = spawnDelay;
                player2.SetActive(true);
                player2.transform.position = new Vector3(this.gameObject.transform.position.x, 10, -1+this.gameObject.transform.position.z);
            }

        }
        if(player3dead ){
            if(spawnTimer3>0){
                spawnTimer3--;
            }
            else{
                player3dead = false;
                spawnTimer3 = spawnDelay;
                player3.SetActive(true);
                player3.transform.position = new Vector3(this.gameObject.transform.position.x, 10, -1+this.gameObject.transform.position.z);
            }

        }
        if(player4dead ){
            if(spawnTimer4>0){
                spawnTimer4--;
            }
            else{
                player4dead = false;
                spawnTimer4 = spawnDelay;
                player4.SetActive(true);
                player4.transform.position = new Vector3(this.gameObject.transform.position.x, 10, -1+this.gameObject.transform.position.z);
            }

        }
    }
}
