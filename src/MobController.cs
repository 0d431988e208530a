/*
 * Applies fireball damage to MobHealth; the hit that empties it drops any DropItem, stops the
 * agent, plays the death animation and destroys the mob afterwards.
 */
using UnityEngine;
using UnityEngine.AI;

public class MobController : MonoBehaviour
{
    [SerializeField] private MobHealth mobHP;

    private Animator anim;
    private float animationLength;
    private NavMeshAgent nav;
    
    private DropItem drop;
   
    void Awake()
    {
        mobHP = GetComponent<MobHealth>();
    }

    void Start()
    {
        anim = GetComponent<Animator>();
        nav = GetComponent<NavMeshAgent>();
        drop = GetComponent<DropItem>();

    }
    
    
    public void Hit(int damage)
    {
        if (mobHP.GetHealthStat() > damage)
        {
            mobHP.DecreaseHealth(damage);
        }

        else if (mobHP.GetHealthStat() > 0)
        {
            // Reached when damage is at least the health left, for example 5 health and 5 damage;
            // at 0 health later hits do nothing, so this runs once.
            mobHP.DecreaseHealth(damage);
            if (drop != null)
            {
                drop.DropItemInPlace();
            }
            nav.isStopped = true;
            anim.SetTrigger("die");
            

            animationLength = anim.GetCurrentAnimatorStateInfo(0).length + 0.1f;
            Destroy(gameObject, animationLength);
        
        }    
        
    }






}
