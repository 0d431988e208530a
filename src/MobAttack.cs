using UnityEngine;

public class MobAttack : MonoBehaviour
{
    private Animator anim;

    [SerializeField]
    private GameObject player;

    private MobMovement distance;
    
    bool playerInRange;
    
    float timer;
    
    public float timeBetweenAttacks = 2f;
    
    [SerializeField]
    public int attackDamage = 10;

    private void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        distance = GetComponent<MobMovement>();
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        timer += Time.deltaTime;
        

        if (distance.GetDistanceFromPlayer() < 3)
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
