/*
 * When the player enters the trigger, the dialog opens with the Yellow question. Each frame, a
 * distance under 3 units decides the shared Yellow purchase flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class BuyItemYellow : MonoBehaviour {
    public bool entered = false;
    public GameObject modalPane;
    public float cooldownTime = 0;
    public Text questionText;
    public Transform player;

    public bool coolDown = false;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update() {
        if (Vector3.Distance(player.position, gameObject.transform.position) < 3) {
            collectedItemsYellow.canPurchase = true;
        }
        else {
            collectedItemsYellow.canPurchase = false;
        }

        // cooldownTime adds up Time.deltaTime from the exit; at 0.75 seconds, entered, coolDown
        // and the timer all reset, so the next entry can open the dialog again.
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
        if (!entered && collide.tag == "Player") {
            entered = true;

            modalPane.SetActive(true);
            questionText.text = "How many Yellow items do you want to trade?";

        }
    }


    private void OnTriggerExit(Collider collide) {
        // Any collider not tagged Player leaves the cooldown untouched.
        if(collide.tag == "Player") {
            coolDown = true;
        }

    }
}
