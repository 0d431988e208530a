/*
 * A spinning level exit. When the alien_character touches it, the player is spun faster and
 * faster. Then navigation is turned off and the player is lifted upward, and the scene named in
 * nextLevel loads once the player rises above a height of 20.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class goToLevel : MonoBehaviour
{
    GameObject player;
    float degrees;
    public string nextLevel;
    bool collided;

    NavMeshAgent agent;
    ClickNavAgentMovement movementScript;
    scoutScript scoutScript;
    float counter = 10;


    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        agent = player.GetComponent<NavMeshAgent>();
        movementScript = player.GetComponent<ClickNavAgentMovement>();
        scoutScript = player.GetComponent<scoutScript>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * (Time.deltaTime * 2f), Space.World);
        // counter starts at 10 and climbs by one per colliding frame up to 60, so the spin grows
        // from 11 to 66 degrees per frame.
        degrees = counter * 1.1f;
        if (collided == true)
        {
            player.transform.Rotate(Vector3.up, degrees);
            if (counter < 60)
            {
                counter += 1;
            }
            // This is first true after 41 colliding frames, when counter reaches 51.
            if (counter > 50)
            {
                movementScript.enabled = false;
                // The empty catch lets the sequence go on when the player has no scoutScript.
                try
                {
                    scoutScript.enabled = false;
                }
                catch { }
                player.transform.Translate(Vector3.up * (Time.deltaTime + .5f));
                agent.enabled = false;


            }
            if (player.transform.position.y > 20f)
            {
                movementScript.enabled = true;
                try
                {
                    scoutScript.enabled = true;
                }
                catch { }
              
                SceneManager.LoadScene(nextLevel);


            }

        }
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "alien_character")
        {
            Debug.Log("collided");
            collided = true;
            // Points the agent at this exit's own position.
            agent.SetDestination(transform.position);
        }
    }
}
