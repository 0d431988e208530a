/*
 * While the right mouse button is held, turns the agent to face the cursor's direction from screen
 * centre and steers it one unit that way each frame. Its height is always pinned at 1.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
public class ClickNavAgentMovement : MonoBehaviour {

    //Raycasting to control object
    private Ray mouseRay;
    private RaycastHit hit;

    //NavMeshAgent to set velocity, speed, steering and it's destination
    private NavMeshAgent agent;


    private Vector3 lookPosition;
    private float lookAngle;

    //second ray : forward shooting character.
    private Ray destinationRay;
    private RaycastHit destinationRayHit;

    private void Awake() {
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }

    private void Update() {

        if (Input.GetMouseButton(1)) {
            lookPosition.x = Input.mousePosition.x - Screen.width / 2.0f;
            lookPosition.z = Input.mousePosition.y - Screen.height / 2.0f;

            // Atan2(x, z) measures from screen up, so a cursor 100 pixels right of centre gives 90
            // and the agent faces +x.
            lookAngle = Mathf.Rad2Deg * Mathf.Atan2(lookPosition.x, lookPosition.z);
            transform.rotation = Quaternion.Euler(0.0f, lookAngle, 0.0f);

            destinationRay = new Ray(transform.position, lookPosition.normalized);

            agent.SetDestination(transform.position + lookPosition.normalized);
        }

        transform.position = new Vector3(transform.position.x, 1, transform.position.z);
    }
}
