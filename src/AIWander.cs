/*
 * Moves a NavMesh agent to random nearby points, waiting a random time between moves. Once it
 * strays beyond wanderRadius from its starting position, it pulls back toward it.
 */
using UnityEngine;
using UnityEngine.AI;
[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
public class AIWander : MonoBehaviour {

    [SerializeField] private float wanderRadius;

    [SerializeField] private float minPausePeriod;
    [SerializeField] private float maxPausePeriod;

    [SerializeField] private float minTravelDistance;
    [SerializeField] private float maxTravelDistance;


    private NavMeshAgent navMeshAgent;
    private Vector3 destination;
    private Vector3 homePosition;
    private Vector3 direction;

    private float pauseUntil = 1.0f;

    bool pause = false;

    private void Awake() {
        navMeshAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        // Home is the position at load time and is the centre for the radius check.
        homePosition = transform.position;
    }

    private void Update() {
        if(pause) {
            return;
        }
        if (Time.time > pauseUntil) {
            direction = Random.onUnitSphere;

            if (Vector3.Distance(transform.position, homePosition) > wanderRadius) {
                // Adding the unit vector toward home to a random unit direction biases the step
                // inward. For example, a random direction pointing straight away cancels to zero
                // and the destination is the current spot.
                direction += (homePosition - transform.position).normalized;
            }
            destination = transform.position + direction * Random.Range(minTravelDistance, maxTravelDistance);
            navMeshAgent.SetDestination(destination);
            // The next destination is only chosen after this random wait, measured from when the
            // current move was ordered.
            pauseUntil = Time.time + Random.Range(minPausePeriod, maxPausePeriod);
        }
    }
}
