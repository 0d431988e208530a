/*
 * Stores fireball damage, which FireBallMove reads on hits.
 */
using UnityEngine;

public class FireBallDamage : MonoBehaviour
{
    public int baseDamageStat = 5;
    public int currentDamage = 5;

    private void Start()
    {
        currentDamage = baseDamageStat;
    }
    
    /// <summary>
    /// Replaces any earlier buff rather than stacking, and the float is truncated, so base 5 with
    /// buff 2.7 gives 7.
    /// </summary>
    public void IncreaseDamage(float buff)
    {
        currentDamage = baseDamageStat + (int) buff;
    }
    public int GetDamageStat()
    {
        return currentDamage;
    }
}
