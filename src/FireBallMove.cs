/*
 * Moves a fireball along its local up axis and destroys it when its lifetime runs out or when it
 * touches an Enemy- or Other-tagged collider; an enemy hit passes the FireBallDamage value to
 * MobController.Hit, plays the enemy's hit animation and halts its NavMeshAgent, which MobMovement
 * later restarts.
 */
using UnityEngine;
using UnityEngine.AI;


public class FireBallMove : MonoBehaviour 
{

    #region Fields
    
    [SerializeField] private float speed = 5f;
    [SerializeField] private float timeBeforeDestroy;
    private float timeSinceInstantiation;

    private Rigidbody mover;
    private Transform rotate;
    private FireBallDamage damage;
    
    private NavMeshAgent nav;
    private Animator anim;
    
    #endregion // Fields
    
    private void Awake()
    {
        rotate = gameObject.transform;
        damage = GetComponent<FireBallDamage>();
    }

    private void Start()
    {
        mover = GetComponent<Rigidbody>();
        // Set once here, so the fireball keeps the direction of the rotation it was spawned with;
        // speed 5 means 5 units per second.
        mover.velocity = speed * transform.up;

    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Enemy")
        {
            
            MobController mobController = other.GetComponent<MobController>();
            mobController.Hit(damage.GetDamageStat());
            
            anim = other.GetComponent<Animator>();
            nav = other.GetComponent<NavMeshAgent>();
            
            anim.SetTrigger("hit");
            nav.isStopped = true;
            
            Destroy(gameObject);
        }
        else if (other.tag == "Other")
        {
            Destroy(gameObject);
        }
        
        
    }

    void Update ()
    {
        timeSinceInstantiation += Time.deltaTime;

        // timeSinceInstantiation counts seconds since the first Update, and once it passes
        // timeBeforeDestroy the fireball is removed.
        if (timeBeforeDestroy < timeSinceInstantiation)
        {
            Destroy(gameObject);
        }

    }   
   
}
