/*
 * Handles the trade button. setAmount stores a requested count, and trade spends up to that many
 * items of the first colour whose static canPurchase flag is set, checked yellow, then red, then
 * green. Spending only raises that colour's static itemsSpent, which buffStats reads on its next
 * Update to apply upgrades. The result is shown through the cannot-trade and success messages.
 */
using UnityEngine;
using UnityEngine.UI;

public class tradeItems : MonoBehaviour
{
    int amountInt = 0;
    public GameObject cannotTradeText;
    public GameObject purchasedSuccesfulObject;

    public Text purchasedSuccessfulText;

    string amount = "0";

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void trade()
    {
        int spentBefore = 0;
        // Only one colour is handled per call; if several flags are set, yellow wins.
        if (collectedItemsYellow.canPurchase)
        {
            spentBefore = collectedItemsYellow.itemsSpent;
            for (int i = 0; i < amountInt; i++)
            {
                // Each pass spends at most one item and stops at the colour's totalItems cap or
                // when nothing unspent remains. With 5 collected, 3 spent and 4 requested,
                // spending reaches 5, the third pass shows the cannot-trade text and stops, and
                // the message reports 2.
                if (collectedItemsYellow.itemsSpent >= collectedItemsYellow.totalItems || collectedItemsYellow.itemsCollected == collectedItemsYellow.itemsSpent)
                {
                    cannotTradeText.SetActive(true);
                    break;

                }
                else
                {
                    if (collectedItemsYellow.itemsCollected > collectedItemsYellow.itemsSpent)
                    {
                        collectedItemsYellow.itemsSpent += 1;
                    }
                }




            }
            print(amountInt + " Yellow items spent this purchase");
            print(collectedItemsYellow.itemsSpent + " items spent final");
            purchasedSuccessfulText.text = "You successfully purchased\n"
                + (collectedItemsYellow.itemsSpent - spentBefore) + " Yellow items!";
            // The success message is shown only if at least one item was spent, so both messages
            // can be active after a partial purchase.
            purchasedSuccesfulObject.SetActive(collectedItemsYellow.itemsSpent > spentBefore);
        }
        else if (collectedItemsRed.canPurchase)
        {
            // The red and green branches repeat the yellow logic with their own counters and also
            // print the spent count on each pass.
            spentBefore = collectedItemsRed.itemsSpent;

            for (int i = 0; i < amountInt; i++)
            {
                print(collectedItemsRed.itemsSpent);
                if (collectedItemsRed.itemsSpent >= collectedItemsRed.totalItems || collectedItemsRed.itemsCollected == collectedItemsRed.itemsSpent)
                {
                    cannotTradeText.SetActive(true);
                    break;
                }
                else
                {
                    if (collectedItemsRed.itemsCollected > collectedItemsRed.itemsSpent)
                    {
                        collectedItemsRed.itemsSpent += 1;
                    }
                }


            }
            print(amountInt + " Red items spent this purchase");
            print(collectedItemsRed.itemsSpent + " items spent final");
            purchasedSuccesfulObject.SetActive(collectedItemsRed.itemsSpent > spentBefore);

            purchasedSuccessfulText.text = "You successfully purchased\n"
                + (collectedItemsRed.itemsSpent - spentBefore) + " Red items!";


        }
        else if (collectedItemsGreen.canPurchase)
        {
            spentBefore = collectedItemsGreen.itemsSpent;
            for (int i = 0; i < amountInt; i++)
            {
                print(collectedItemsGreen.itemsSpent);
                if (collectedItemsGreen.itemsSpent >= collectedItemsGreen.totalItems || collectedItemsGreen.itemsCollected == collectedItemsGreen.itemsSpent)
                {
                    cannotTradeText.SetActive(true);
                    break;
                }
                else
                {
                    if (collectedItemsGreen.itemsCollected > collectedItemsGreen.itemsSpent)
                    {
                        collectedItemsGreen.itemsSpent += 1;
                    }
                }


            }
            print(amountInt + " Green items spent this purchase");
            print(collectedItemsGreen.itemsSpent + " items spent final");
            purchasedSuccessfulText.text = "You successfully purchased\n"
                + (collectedItemsGreen.itemsSpent - spentBefore) + " Green items!";
            purchasedSuccesfulObject.SetActive(collectedItemsGreen.itemsSpent > spentBefore);
        }
    }

    public void setAmount(string amount)
    {
        this.amount = amount;
        // An unparsable string leaves amountInt at 0, and zero or negative amounts make trade's
        // loops run no passes, so nothing is spent.
        int.TryParse(amount, out amountInt);
    }
}
