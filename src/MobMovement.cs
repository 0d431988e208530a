/*
 * Makes the mob chase the player by setting the NavMeshAgent destination every frame and records
 * the distance for MobAttack; within 3 units it triggers a punch and halts the agent.
 */
using UnityEngine;
using UnityEngine.AI;

public class MobMovement : MonoBehaviour
{
       [SerializeField] private Transform player;
    
    private float timeSinceHit;
    
    Animator anim;

     NavMeshAgent nav;

     private MobHealth mobHP;
     
     private float distanceFromPlayer;
     

     private void Awake()
     {
          player = GameObject.FindGameObjectWithTag("Player").transform;
          nav = GetComponent<NavMeshAgent>();
          mobHP = GetComponent<MobHealth>();
     }

     void Start()
    {
        anim = GetComponent<Animator>();
    }

     void Update()
     {
          nav.SetDestination(player.position);
          
          SetDistanceFromPlayer(Vector3.Distance(player.position, gameObject.transform.position));
          
          if (distanceFromPlayer < 3)
          {
               anim.SetTrigger("punch");
               nav.isStopped = true;
          }

          // Any halt, including one set by a fireball hit, lasts 1.8 s of accumulated time before
          // the agent resumes; a mob still within 3 units is halted again on the next frame.
          if (nav.isStopped)
          {
               timeSinceHit += Time.deltaTime;
               if (timeSinceHit >= 1.8f)
               {
                    nav.isStopped = false;
                    timeSinceHit = 0f;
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
     
     
}
