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
        increaseYellowBuff();
        redSpent = collectedItemsRed.itemsSpent;
        increaseRedBuff();
        greenSpent = collectedItemsGreen.itemsSpent;
        increaseGreenBuff();
    }

    // Update is called once per frame
    void Update()
    {
        if(yellowSpent < collectedItemsYellow.itemsSpent)
        {
            yellowSpent = collectedItemsYellow.itemsSpent;
            increaseYellowBuff();
        }
        if(redSpent < collectedItemsRed.itemsSpent)
        {
            redSpent = collectedItemsRed.itemsSpent;
            increaseRedBuff();
        }
        if (greenSpent < collectedItemsGreen.itemsSpent)
        {
            greenSpent = collectedItemsGreen.itemsSpent;
            increaseGreenBuff();
        }
    }

    void increaseYellowBuff()
    {
        navSpeed.speed += (int)(.5f * yellowSpent);
    }
    void increaseRedBuff()
    {
        print(fireballDamage.GetDamageStat() + " fireballDamage pre buff");
        print(.2 * redSpent + " the buff itself");
        fireballDamage.IncreaseDamage(.2f * redSpent);
        print(fireballDamage.GetDamageStat() + " fireballDamage post buff");
    }

    void increaseGreenBuff()
    {
        alienHP.increaseHealth(greenSpent * 4);
    }
}
