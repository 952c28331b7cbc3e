/*
 * Runs a join screen for up to four players. Each frame it reads the four "a" buttons. A press
 * from a player who has not joined raises the count, plays the cannon sound and shows the layout
 * object for that count. It then moves the players already shown to new spots and spawns the
 * newcomer's prefab. The static flags record who joined; SpawnPlayers reads them.
 */
using UnityEngine;

public class PlayerAddition : MonoBehaviour
{
    public GameObject RedPlayer, BluePlayer, GreenPlayer, YellowPlayer;
    public GameObject layout1, layout2, layout3, layout4;
    private int activePlayers;
    /// <summary>
    /// Static, so the values outlive this object; Start clears them, so entering this scene again
    /// begins with nobody joined.
    /// </summary>
    public static bool p1Active, p2Active, p3Active, p4Active;
    private bool p1A, p2A, p3A, p4A;
    /// <summary>
    /// Set once a player's prefab has been spawned, so later joins do not spawn that player again.
    /// </summary>
    private bool placed1 = false;
    private bool placed2 = false;
    private bool placed3 = false;
    private bool placed4 = false;
    /// <summary>
    /// The spawned objects in join order; each later join moves them to new fixed spots to make
    /// room.
    /// </summary>
    private GameObject first, second, third, fourth;
    public AudioSource cannon;
    // Start is called before the first frame update
    void Start()
    {
        activePlayers = 0;
        ResetLayout();
        p1Active = false;
        p2Active = false;
        p3Active = false;
        p4Active = false;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(Input.GetButtonDown("a_p3"));
        p1A = Input.GetButtonDown("a_p1");
        p2A = Input.GetButtonDown("a_p2");
        p3A = Input.GetButtonDown("a_p3");
        p4A = Input.GetButtonDown("a_p4");
        Debug.Log(activePlayers);

       // The || stops at the first Check that returns true. If two players press in the same
       // frame, only the lower-numbered one joins now. The other must press again, because
       // GetButtonDown is true for only one frame.
       if (activePlayers == 0 && (Check(ref p1Active, p1A) || Check(ref p2Active, p2A) || Check(ref p3Active, p3A) ||Check(ref p4Active, p4A))){
            cannon.Play();
            activePlayers = 1;
            ResetLayout();
            layout1.SetActive(true);
            // No one was active before this block, so only the player just marked active matches
            // and one prefab is spawned.
            if(p1Active)
            { first = Instantiate(RedPlayer, new Vector3(2.62f, 2.7f, 17.34f), Quaternion.identity); placed1 = true; }
            if(p2Active) 
            { first = Instantiate(BluePlayer, new Vector3(2.62f, 2.7f, 17.34f), Quaternion.identity); placed2 = true; }
            if(p3Active) 
            { first = Instantiate(GreenPlayer, new Vector3(2.62f, 2.7f, 17.34f), Quaternion.identity); placed3 = true; }
            if(p4Active) 
            { first = Instantiate(YellowPlayer, new Vector3(2.62f, 2.7f, 17.34f), Quaternion.identity); placed4 = true; }
            // Returning keeps to one join per frame; without it, the next block would see the new
            // count and could let a second player who pressed in the same frame join.
            return;
        }
        if (activePlayers == 1 && (Check(ref p1Active, p1A) || Check(ref p2Active, p2A) || Check(ref p3Active, p3A) || Check(ref p4Active, p4A))){
            cannon.Play();
            activePlayers = 2;
            ResetLayout();
            layout2.SetActive(true);
            first.transform.position = new Vector3(3.56f, 2.7f, 17.34f);
                // Of the active players only the newcomer is still unplaced, so the !placed tests
                // pick that one.
                if(p1Active && !placed1)
                { second = Instantiate(RedPlayer, new Vector3(1.61f, 2.7f, 17.38f), Quaternion.identity); placed1 = true; }
                if(p2Active && !placed2) 
                { second = Instantiate(BluePlayer, new Vector3(1.61f, 2.7f, 17.38f), Quaternion.identity); placed2 = true; }
                if(p3Active && !placed3) 
                { second = Instantiate(GreenPlayer, new Vector3(1.61f, 2.7f, 17.38f), Quaternion.identity); placed3 = true; }
                if(p4Active && !placed4) 
                { second = Instantiate(YellowPlayer, new Vector3(1.61f, 2.7f, 17.38f), Quaternion.identity); placed4 = true; }
            return;
        }
        if (activePlayers == 2 && (Check(ref p1Active, p1A) || Check(ref p2Active, p2A) || Check(ref p3Active, p3A) || Check(ref p4Active, p4A))){
            cannon.Play();
            activePlayers = 3;
            ResetLayout();
            layout3.SetActive(true);
            // Each count has its own row of spots with x falling from first to newest; here the
            // earlier two shift to free x 0.54 for the third.
            first.transform.position = new Vector3(4.64f, 2.7f, 17.75f);
            second.transform.position = new Vector3(2.6f, 2.7f, 17.38f);
                if(p1Active && !placed1)
                { third = Instantiate(RedPlayer, new Vector3(0.54f, 2.7f, 17.69f), Quaternion.identity); placed1 = true; }
                if(p2Active && !placed2) 
                { third = Instantiate(BluePlayer, new Vector3(0.54f, 2.7f, 17.69f), Quaternion.identity); placed2 = true; }
                if(p3Active && !placed3) 
                { third = Instantiate(GreenPlayer, new Vector3(0.54f, 2.7f, 17.69f), Quaternion.identity); placed3 = true; }
                if(p4Active && !placed4) 
                { third = Instantiate(YellowPlayer, new Vector3(0.54f, 2.7f, 17.69f), Quaternion.identity); placed4 = true; }
            return;
        }
        // After the fourth join no block matches, so any further presses do nothing.
        if (activePlayers == 3 && (Check(ref p1Active, p1A) || Check(ref p2Active, p2A) || Check(ref p3Active, p3A) || Check(ref p4Active, p4A))){
            cannon.Play();
            activePlayers = 4;
            ResetLayout();
            layout4.SetActive(true);
            first.transform.position = new Vector3(5.23f, 2.7f, 17.69f);
            second.transform.position = new Vector3(3.57f, 2.7f, 17.38f);
            third.transform.position = new Vector3(1.73f, 2.7f, 17.38f);
                if(p1Active && !placed1)
                { fourth = Instantiate(RedPlayer, new Vector3(0.09f, 2.7f, 17.81f), Quaternion.identity); placed1 = true; }
                if(p2Active && !placed2) 
                { fourth = Instantiate(BluePlayer, new Vector3(0.09f, 2.7f, 17.81f), Quaternion.identity); placed2 = true; }
                if(p3Active && !placed3) 
                { fourth = Instantiate(GreenPlayer, new Vector3(0.09f, 2.7f, 17.81f), Quaternion.identity); placed3 = true; }
                if(p4Active && !placed4) 
                { fourth = Instantiate(YellowPlayer, new Vector3(0.09f, 2.7f, 17.81f), Quaternion.identity); placed4 = true; }
            return;
        }
    }

    /// <summary>
    /// Hides all four layouts so that only the one the caller enables afterwards is shown.
    /// </summary>
    void ResetLayout() {
        layout1.SetActive(false);
        layout2.SetActive(false);
        layout3.SetActive(false);
        layout4.SetActive(false);
    }

    /// <summary>
    /// Returns true only for a press from a player not yet joined, and marks that player joined
    /// through the ref parameter; A is true on that path, so it returns true.
    /// </summary>
    bool Check(ref bool active, bool A) {
        if (!active && A)
        {
            active = true;
            return A;
        }
        else
            return false;
    }
}
