/*
 * Enemy behaviour with a leash. The enemy idles until the player comes within aggroRadius, then
 * chases with its spotlight on, and walks home once it strays aggroRadius from where it started.
 * It punches and pauses when the player is within 3 units, using distances refreshed at the top of
 * each Update.
 */
using UnityEngine;
using UnityEngine.AI;

public class mobMovementPatrol : MonoBehaviour
{

    [SerializeField]
    Transform player;

    [SerializeField]
    LayerMask ignoreLayer;

    NavMeshAgent nav;

    Vector3 startPosition;

    float reAggroTimer;

    public bool aggro;

    [SerializeField]
    Light spotLight;

    float timeSinceHit = 0;

    public float distanceFromPlayer;
    public float distanceFromAggro;
    float distanceFromStartPosition;

    [SerializeField]
    float aggroRadius = 20.0f;

    Animator anim;

    bool pursue = true;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        if (!spotLight)
        {
            spotLight = gameObject.transform.GetComponentInChildren<Light>();
        }

        nav = GetComponent<NavMeshAgent>();
        // Recorded once in Awake as the home point used for the leash and for the fallback sphere
        // check.
        startPosition.Set(transform.position.x, transform.position.y, transform.position.z);

    }


    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("walk", false);

    }
    void Update()
    {
        SetDistanceFromPlayer(Vector3.Distance(player.position, gameObject.transform.position));
        SetDistanceFromStartPosition((Vector3.Distance(transform.position, startPosition)));

        if (aggro)
        {
            if (spotLight && !spotLight.enabled)
            {
                spotLight.enabled = true;
            }
            nav.SetDestination(player.transform.position);
            anim.SetBool("walk", true);
            distanceFromAggro = Vector3.Distance(gameObject.transform.position, player.transform.position);




            // The leash is measured from home, not from the player; if the player is still within
            // aggroRadius of the enemy, the next frame's check turns aggro back on.
            if (Vector3.Distance(startPosition, transform.position) >= aggroRadius)
            {
                nav.SetDestination(startPosition);
                aggro = false;
                anim.SetBool("walk", false);
            }




        }
        else
        {
            if (spotLight)
            {
                spotLight.enabled = false;
            }
            aggro = ColliderCheckInRadius();
        }

        // This runs whether or not aggro is set, and again on every frame the player stays this
        // close, so the stop and the punch trigger repeat.
        if (distanceFromPlayer < 3)
        {
            anim.SetTrigger("punch");
            nav.isStopped = true;
            anim.SetBool("walk", false);
        }

        if (nav.isStopped)
        {
            timeSinceHit += Time.deltaTime;

            // Movement resumes 1.8 seconds after stopping, but a player still under 3 units away
            // stops it again and the timer restarts from 0.
            if (timeSinceHit >= 1.8f)
            {
                nav.isStopped = false;
                timeSinceHit = 0;
            }
        }

    }

    public void SetDistanceFromPlayer(float distance)
    {
        distanceFromPlayer = distance;
    }

    public float GetDistanceFromPlayer()
    {
        return distanceFromPlayer;
    }

    void SetDistanceFromStartPosition(float distance)
    {
        distanceFromStartPosition = distance;
    }

    public float GetDistanceFromStartPosition()
    {
        return distanceFromStartPosition;
    }


    bool ColliderCheckInRadius()
    {
        // With aggroRadius 20, a player 15 units from the enemy returns true without any physics
        // query.
        if (distanceFromPlayer <= aggroRadius)
        {

            return true;
        }
        else
        {
            // The sphere is centred on the home point, and ~ignoreLayer inverts the mask so every
            // layer except those in ignoreLayer is tested.
            Collider[] colliders = Physics.OverlapSphere(startPosition, aggroRadius, ~ignoreLayer);
            foreach (Collider c in colliders)
            {
                print(c);
                if (c.tag == "Player")
                {
                    print("yes");
                    return true;
                }
                else
                {

                    continue;


                }
            }
        }
        return false;
    }

}
