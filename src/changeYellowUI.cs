using UnityEngine;
using UnityEngine.UI;
public class changeYellowUI : MonoBehaviour
{
    public Text yellowText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        yellowText.text = "Yellow Items Collected: " + collectedItemsYellow.itemsCollected + " / 25 " +
            "\nYellow Items Spent: " + collectedItemsYellow.itemsSpent + " / " + collectedItemsYellow.itemsCollected;
    }
}
