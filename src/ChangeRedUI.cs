/*
 * Each frame writes the Red collected total against a fixed 25 and the spent total against what
 * has been collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeRedUI : MonoBehaviour {
    public Text redText;
    
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        redText.text = "Red Items Collected: " + collectedItemsRed.itemsCollected + " / 25 " + "\n" +
                       "Red Items Spent: " + collectedItemsRed.itemsSpent + " / " + collectedItemsRed.itemsCollected;

        
    }
}
