/*
 * A collectible that spins in place. When the player touches it, it raises the global count and
 * its colour's count, records its object name in the current level's collected list on the
 * itemController, and then destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class item : MonoBehaviour
{
    public GameObject itemController;
    string sceneName;
    public Material materialName;
    void Start()
    {
        itemController = GameObject.Find("itemController");
        sceneName = SceneManager.GetActiveScene().name;
        // Reading Renderer.material gives an instanced copy whose name carries the " (Instance)"
        // suffix that the colour checks below compare against.
        materialName = GetComponent<Renderer>().material;

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * (Time.deltaTime * 2f), Space.World);
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.transform.tag == "Player")
        {
            Scoring.ItemsCollected++;
            Debug.Log("total items = " + Scoring.totalItems);
            print(materialName.name);
            if (materialName.name == "itemYellow (Instance)")
            {
                collectedItemsYellow.itemsCollected++;
            }
            else if(materialName.name == "itemRed (Instance)")
            {
                collectedItemsRed.itemsCollected++;
            }
            // A material matching none of the three names still counts toward
            // Scoring.ItemsCollected but toward no colour.
            if (materialName.name == "itemGreen (Instance)")
            {

                collectedItemsGreen.itemsCollected++;
            }
            collectedItems c = itemController.GetComponent<collectedItems>();
            // The bound comes from itemsCollected1 for every level; the name goes into the first
            // null slot of the array for the active scene, and the break keeps it to one slot.
            for (int x = 0; x < c.itemsCollected1.Length; x++)
            {
                if (sceneName == "level1")
                {
                    if (c.itemsCollected1[x] == null)
                    {
                        c.itemsCollected1[x] = gameObject.name;
                        break;
                    }
                }
                else if (sceneName == "level2")
                {
                    if (c.itemsCollected2[x] == null)
                    {
                        c.itemsCollected2[x] = gameObject.name;
                        break;
                    }
                }
                else if (sceneName == "level3")
                {
                    if (c.itemsCollected3[x] == null)
                    {
                        c.itemsCollected3[x] = gameObject.name;
                        break;
                    }
                }
                else if (sceneName == "level4")
                {
                    if (c.itemsCollected4[x] == null)
                    {
                        c.itemsCollected4[x] = gameObject.name;
                        break;
                    }
                }
                else if (sceneName == "level5")
                {
                    if (c.itemsCollected5[x] == null)
                    {
                        c.itemsCollected5[x] = gameObject.name;
                        break;
                    }
                }

            }
            // If no slot is empty, or the scene is not level1 to level5, the name is not recorded
            // but the item is still destroyed.
            Destroy(gameObject);
        }
    }
}
