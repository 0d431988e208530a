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
        int canPurchaseInt = 0;
        if (collectedItemsYellow.canPurchase)
        {
            canPurchaseInt = collectedItemsYellow.itemsSpent;
            for (int i = 0; i < amountInt; i++)
            {
                if (collectedItemsYellow.itemsSpent >= 25 || collectedItemsYellow.itemsCollected == collectedItemsYellow.itemsSpent)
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
                + (collectedItemsYellow.itemsSpent - canPurchaseInt) + " Yellow items!";
            purchasedSuccesfulObject.SetActive(collectedItemsYellow.itemsSpent > canPurchaseInt);
        }
        else if (collectedItemsRed.canPurchase)
        {
            canPurchaseInt = collectedItemsRed.itemsSpent;

            for (int i = 0; i < amountInt; i++)
            {
                print(collectedItemsRed.itemsSpent);
                if (collectedItemsRed.itemsSpent >= 25 || collectedItemsRed.itemsCollected == collectedItemsRed.itemsSpent)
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
            purchasedSuccesfulObject.SetActive(collectedItemsRed.itemsSpent > canPurchaseInt);

            purchasedSuccessfulText.text = "You successfully purchased\n"
                + (collectedItemsRed.itemsSpent - canPurchaseInt) + " Red items!";


        }
        else if (collectedItemsGreen.canPurchase)
        {
            canPurchaseInt = collectedItemsGreen.itemsSpent;
            for (int i = 0; i < amountInt; i++)
            {
                print(collectedItemsGreen.itemsSpent);
                if (collectedItemsGreen.itemsSpent >= 25 || collectedItemsGreen.itemsCollected == collectedItemsGreen.itemsSpent)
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
                + (collectedItemsGreen.itemsSpent - canPurchaseInt) + " Green items!";
            purchasedSuccesfulObject.SetActive(collectedItemsGreen.itemsSpent > canPurchaseInt);
        }
    }

    public void setAmount(string amount)
    {
        this.amount = amount;
        int.TryParse(amount, out amountInt);
    }
}
