/*
 * Rebuilds the Green counter text every frame from the shared totals, showing collected out of a
 * fixed 25 and spent out of collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeGreenUI : MonoBehaviour {
    public Text greenText;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        greenText.text = "Green Items Collected: " + collectedItemsGreen.itemsCollected + " / 25 " + "\n" +
                         "Green Items Spent: " + collectedItemsGreen.itemsSpent + " / " + collectedItemsGreen.itemsCollected;


    }
}
