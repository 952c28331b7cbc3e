/*
 * Loads the scene named in Scene as soon as any of the four players presses their start button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartButton : MonoBehaviour
{
     public string Scene;
     
    // Update is called once per frame
    void Update()
    {
       if(Input.GetButtonDown("start_p1") || Input.GetButtonDown("start_p2") || Input.GetButtonDown("start_p3") || Input.GetButtonDown("start_p4")) {SceneManager.LoadScene(Scene);}
    }
    
}
