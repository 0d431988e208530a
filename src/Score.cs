/*
 * Removes its own object from the linked ScoreAndSpawn list when destroyed, which is what lets
 * that list empty out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Score : MonoBehaviour
{
    [SerializeField] private GameObject list;
    
    [SerializeField] private ScoreAndSpawn changeList;

    

    private void Start()
    {
        changeList = list.GetComponent<ScoreAndSpawn>();
    }
    
    public void UpdateList()
    {
        changeList.UpdateList(gameObject);

    }
    

    private void OnDestroy()
    {
        UpdateList();
    }
}
