/*
 * Turns items spent in the trade menu into player upgrades: each colour's static spent counter is
 * cached at Start, where buffs for items already spent are applied, and Update applies more
 * whenever a counter rises above its cached value.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
public class buffStats : MonoBehaviour
{
    int yellowSpent;
    int redSpent;
    int greenSpent;

    [SerializeField] NavMeshAgent navSpeed;
    [SerializeField] FireBallDamage fireballDamage;
   
    [SerializeField] enemyDamange alienHP;
    void Start()
    {
        yellowSpent = collectedItemsYellow.itemsSpent;
        increaseYellowBuff(yellowSpent);
        redSpent = collectedItemsRed.itemsSpent;
        increaseRedBuff();
        greenSpent = collectedItemsGreen.itemsSpent;
        increaseGreenBuff(greenSpent);
    }

    // Update is called once per frame
    void Update()
    {
        if(yellowSpent < collectedItemsYellow.itemsSpent)
        {
            // Only the newly spent items count here: with 2 cached and 5 now spent, speed rises by
            // 0.5 × 3 = 1.5.
            increaseYellowBuff(collectedItemsYellow.itemsSpent - yellowSpent);
            yellowSpent = collectedItemsYellow.itemsSpent;
        }
        if(redSpent < collectedItemsRed.itemsSpent)
        {
            // The cache is updated first because increaseRedBuff reads redSpent instead of taking
            // a count.
            redSpent = collectedItemsRed.itemsSpent;
            increaseRedBuff();
        }
        if (greenSpent < collectedItemsGreen.itemsSpent)
        {
            increaseGreenBuff(collectedItemsGreen.itemsSpent - greenSpent);
            greenSpent = collectedItemsGreen.itemsSpent;
        }
    }

    void increaseYellowBuff(int spent)
    {
        navSpeed.speed += .5f * spent;
    }
    void increaseRedBuff()
    {
        print(fireballDamage.GetDamageStat() + " fireballDamage pre buff");
        print(.2 * redSpent + " the buff itself");
        // Adds 0.2 times the whole spent total on each call, so 2 spent at Start adds 0.4, and a
        // later rise to 3 adds 0.6 more.
        fireballDamage.IncreaseDamage(.2f * redSpent);
        print(fireballDamage.GetDamageStat() + " fireballDamage post buff");
    }

    void increaseGreenBuff(int spent)
    {
        alienHP.increaseHealth(spent * 4);
    }
}
