/*
 * Tracks the children of itemContainer, each removed as its Score is destroyed; once none remain
 * it spawns one enemy, and once that enemy is gone it places a reward once per run, guarded by
 * Scoring.level1Extra1.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScoreAndSpawn : MonoBehaviour
{
   [SerializeField] public List<GameObject> itemList;

    [SerializeField] private GameObject enemy;
    [SerializeField] private GameObject item;
    [SerializeField] private bool canReward;

    [SerializeField] private GameObject itemContainer;

    private void Start()
    {
        for (int i = 0; i < itemContainer.transform.childCount; i++)
        {
            itemList.Add(itemContainer.transform.GetChild(i).gameObject);
        }
    }

    private void Update()
    {
        if (itemList.Count == 0)
        {
            SpawnEnemy();

            // Putting the enemy in the list keeps the count above zero, so the spawn does not
            // repeat every frame.
            itemList.Add(enemy);

            //reward will only drop after killiing the all item spawned enemies
            canReward = true;
        }

        if (canReward && enemy == null)
        {
            SpawnReward();
            canReward = false;
        }
        
        
                        
    }

    void SpawnEnemy()
    {
        // The field switches from the prefab to the spawned clone, which is the object the null
        // check in Update watches.
        enemy = Instantiate(enemy);
    }

    void SpawnReward()
    {
        if (!Scoring.level1Extra1)
        {
            Instantiate(item, new Vector3(0, 1f, 20f), item.transform.rotation);
            Scoring.level1Extra1 = true;
        }
    }

    //this method is used in Score Class
    public void UpdateList(GameObject itemToRemove)
    {
        itemList.Remove(itemToRemove);
    }

    
}
