/*
 * Keeps click-to-move off while the trade modal is open, and closes the modal and both result
 * messages on right-click or Escape.
 */
using UnityEngine;

public class cancelUI : MonoBehaviour
{
    public GameObject modalPane;
    public GameObject cannotTradeText;
    public GameObject purchaseSucessfulText;
    public ClickNavAgentMovement navScript;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Inspector value with the ClickNavAgentMovement on this same object.
        navScript = GetComponent<ClickNavAgentMovement>();
    }

    // Update is called once per frame
    void Update()
    {
        if (modalPane.activeInHierarchy)
        {
            navScript.enabled = false;
            if (Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.Escape))
            {
                cannotTradeText.SetActive(false);
                purchaseSucessfulText.SetActive(false);
                modalPane.SetActive(false);
            }
        }
        else
        {
            // Movement is re-enabled on every frame the modal is hidden, so it returns on the
            // frame after closing.
            navScript.enabled = true;
        }
    }
}
