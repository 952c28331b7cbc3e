/*
 * Drives a NavMeshAgent around a loop of nine waypoint objects. It first heads for target. After
 * that, each frame it sends the agent on to the following waypoint whenever it is near one,
 * wrapping from nine back to one.
 */
using UnityEngine;
using UnityEngine.AI;
public class NavMeshCam : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Fetched in Start from this same object; Update reads its position and stoppingDistance.
    /// </summary>
    NavMeshAgent agent;
    public GameObject one;
    public GameObject two;
    public GameObject three;
    public GameObject four;
    public GameObject five;
    public GameObject six;
    public GameObject seven;
    public GameObject eight;
    public GameObject nine;
   
   
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // The route starts at target, and the checks in Update take over only once the agent comes
        // to rest near one of the nine waypoints.
        agent.SetDestination(target.position);
    }
    void Update()
    {
        // Logs the current destination and the first waypoint's position on every frame.
        Debug.Log(agent.destination);
        Debug.Log(one.transform.position);
        // Moves on to the next waypoint once x and z are each within the agent's stopping distance
        // of it, where the agent stops; y is not compared, so waypoint heights do not matter.
        if(Mathf.Abs(agent.transform.position.x - one.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - one.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(two.transform.position);
        // All nine checks run every frame in order, so if the agent is near two waypoints at once,
        // the later SetDestination call decides where it goes.
        if(Mathf.Abs(agent.transform.position.x - two.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - two.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(three.transform.position);  
        if(Mathf.Abs(agent.transform.position.x - three.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - three.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(four.transform.position);  
        if(Mathf.Abs(agent.transform.position.x - four.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - four.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(five.transform.position);  
        if(Mathf.Abs(agent.transform.position.x - five.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - five.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(six.transform.position);  
        if(Mathf.Abs(agent.transform.position.x - six.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - six.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(seven.transform.position);   
        if(Mathf.Abs(agent.transform.position.x - seven.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - seven.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(eight.transform.position);  
        if(Mathf.Abs(agent.transform.position.x - eight.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - eight.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(nine.transform.position);   
         // Sending the agent from nine back to one closes the loop, so the route repeats for as
         // long as the object runs.
         if(Mathf.Abs(agent.transform.position.x - nine.transform.position.x) <= agent.stoppingDistance)
        if(Mathf.Abs(agent.transform.position.z - nine.transform.position.z) <= agent.stoppingDistance)
        agent.SetDestination(one.transform.position);   
    }
}
