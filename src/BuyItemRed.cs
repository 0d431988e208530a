/*
 * Shows the Red trade prompt when the player enters the trigger. Each frame it sets the shared Red
 * purchase flag: true within 3 units of this object, false otherwise.
 */
using UnityEngine;
using UnityEngine.UI;


public class BuyItemRed : MonoBehaviour {
    public bool entered = false;
    public bool coolDown = false;
    public GameObject modalPane;
    public float cooldownTime = 0;
    public Transform player;

    public Text questionText;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Vector3.Distance(player.position, gameObject.transform.position) < 3) {
            collectedItemsRed.canPurchase = true;
        }
        else {
            collectedItemsRed.canPurchase = false;
        }

        // Exiting starts a 0.75 second timer, and entered is cleared only when it runs out, so a
        // quick return through the trigger shows no second prompt.
        if (coolDown) {
            cooldownTime += Time.deltaTime;

            if (cooldownTime >= .75f) {
                entered = false;
                coolDown = false;
                cooldownTime = 0f;
            }
        }
    }

    private void OnTriggerEnter(Collider collide) {
        // The entered guard blocks repeat prompts during one visit.
        if (!entered && collide.tag == "Player") {
            entered = true;

            modalPane.SetActive(true);
            questionText.text = "How many Red items do you want to trade?";

        }
    }

    private void OnTriggerExit(Collider collide) {
        if (collide.tag == "Player") {
            coolDown = true;
        }

    }
}
