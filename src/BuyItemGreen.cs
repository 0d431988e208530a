/*
 * Opens the Green trade question when the player enters this object's trigger. It also keeps the
 * shared Green purchase flag true only while the player is within 3 units.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItemGreen : MonoBehaviour {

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
            collectedItemsGreen.canPurchase = true;
        }
        else {
            collectedItemsGreen.canPurchase = false;
        }

        // After the player exits, entered stays set until 0.75 seconds of frame time have passed,
        // so stepping straight back in does not reopen the dialog.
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
        // Only colliders tagged Player count, and only once per visit.
        if (!entered && collide.tag == "Player") {
            entered = true;

            modalPane.SetActive(true);
            questionText.text = "How many Green items do you want to trade?";

        }
    }

    private void OnTriggerExit(Collider collide) {
        if (collide.tag == "Player") {
            coolDown = true;
        }

    }
}
