/*
 * Triggers the punch animation when the player is within 3 units and timeBetweenAttacks seconds
 * have passed since the last punch, using the distance MobMovement stores each frame.
 */
using UnityEngine;

public class MobAttack : MonoBehaviour
{
    private Animator anim;

    [SerializeField]
    private GameObject player;

    private MobMovement mobMovement;
    
    bool playerInRange;
    
    float timer;
    
    public float timeBetweenAttacks = 2f;
    
    [SerializeField]
    public int attackDamage = 10;

    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        mobMovement = GetComponent<MobMovement>();
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        // Keeps growing while the player is out of range, so a mob that has waited long enough
        // punches on the first frame it gets close.
        timer += Time.deltaTime;
        

        if (mobMovement.GetDistanceFromPlayer() < 3)
        {
            playerInRange = true;
        }
        else
        {
            playerInRange = false;
        }

        if(timer >= timeBetweenAttacks && playerInRange)
        {
            Attack();
        }
    }

    void Attack()
    {
        timer = 0f;

        anim.SetTrigger("punch");
    }
}
