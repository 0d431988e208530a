using UnityEngine;


public class MobHealth : MonoBehaviour
{

    //these variables are for use in the wall thats checking the health
    public int healthStat;
    public int maxHP;


    private void Start()
    {
        if (maxHP == 0)
        {
            maxHP = 10;
        }
        healthStat = maxHP;
    }

    //changes the health to a specific value
    public void ChangeHealth(int changeValue)
    {
        healthStat = changeValue;


        if (healthStat > maxHP)
        {
            healthStat = maxHP;
        }
        else if (healthStat < 0)
        {
            healthStat = 0;
        }
        


    }

    //increases health
    public void IncreaseHealth(int increase)
    {
        if (increase < 0)
        {
            increase *= -1;
        }

        healthStat += increase;

        if (healthStat > maxHP)
        {
            healthStat = maxHP;
        }

    }

    //decreases health
    public void DecreaseHealth(int decrease)
    {
        if (decrease > 0)
        {
            decrease *= -1;
        }

        healthStat += decrease;

        if (healthStat < 0)
        {
            healthStat = 0;

        }
    }

    //sets the health to a specific value
    public void SetHealthStat(int healthStat)
    {
        this.healthStat = healthStat;
    }

    //returns the value of health
    public int GetHealthStat()
    {
        return healthStat;
    }

    //changes the value of the max health
    public void ChangeMaxHP(int changeValue)
    {
        maxHP += changeValue;
    }

    //sets the value of the max health
    public void SetMaxHP(int maxHP)
    {
        this.maxHP = maxHP;
    }

    //gets the value of max health
    public int GetMaxHP()
    {
        return maxHP;
    }

    //gets the percentage of health left
    public float GetPercentofHPLeft()
    {
        return (float)healthStat / maxHP;
    }
       
}
