using UnityEngine;
using UnityEngine.SceneManagement;

public class collectedItems : MonoBehaviour
{
    //storage for each of the items in the scene
    GameObject[] items;
    //arrays for storing which items were collected for each level
    public string[] itemsCollected1;
    public string[] itemsCollected2;
    public string[] itemsCollected3;
    public string[] itemsCollected4;
    public string[] itemsCollected5;
    Scene scene;
    //string for scene name and string to match it to
    string sceneName;
    int maxLength = 25;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //stores the name of the scene
        sceneName = SceneManager.GetActiveScene().name;

        //checks for which level you are in to assign the destruction button proper items
        if (sceneName == "level1")
        {
            for(int i = 0; i < itemsCollected1.Length; i++)
            {
                //makes it so that the inventory in the new scene is not empty
                if(itemsCollected1[i] != null)
                {
                    //finds the object collected and deletes it
                    Destroy(GameObject.Find(itemsCollected1[i]));
                }
            }

        
        }
        else if (sceneName == "level2")

        {
            for (int i = 0; i < itemsCollected2.Length; i++)
            {
                if(itemsCollected2[i] != null)
                {
                    Destroy(GameObject.Find(itemsCollected2[i]));
                }
            }
        
        }
        else if (sceneName == "level3")

        {
            for (int i = 0; i < itemsCollected3.Length; i++)
            {
                if (itemsCollected3[i] != null)
                {
                    Destroy(GameObject.Find(itemsCollected3[i]));
                }
            }
        
        }
        else if (sceneName == "level4")

        {
            for (int i = 0; i < itemsCollected4.Length; i++)
            {
                if (itemsCollected4[i] != null)
                {
                    Destroy(GameObject.Find(itemsCollected4[i]));
                }
            }
        
        }
        else if (sceneName == "level5")

        {
            for (int i = 0; i < itemsCollected5.Length; i++)
            {
                if (itemsCollected5[i] != null)
                {
                    Destroy(GameObject.Find(itemsCollected5[i]));
                }
            }
        
        }
    }
    public void Awake()
    {
        //makes sure everything is carried through from start to end
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(this);
        //finds all items in the scene
        items = GameObject.FindGameObjectsWithTag("item");
        itemsCollected1 = new string[maxLength];
        itemsCollected2 = new string[maxLength];
        itemsCollected3 = new string[maxLength];
        itemsCollected4 = new string[maxLength];
        itemsCollected5 = new string[maxLength];
    }

    
}
