using UnityEngine.SceneManagement;

public static class collectedItemsGreen
{
    private static int numItemsCollected;
    private static int numItemsSpent;
    private static int totalNumItems = 25;
    static Scene[] scenes = new Scene[SceneManager.sceneCountInBuildSettings];

    //boolean to check if you have 6 of green items to open the door and move on
    public static bool canPurchase = false;
    
    /// <summary>
    /// THis is the number for the currency variable
    /// </summary>
    public static int itemsCollected
    {
        get { return numItemsCollected; }
        set { numItemsCollected++; }
    }

    //number of items spent on the green door
    public static int itemsSpent
    {
        get { return numItemsSpent; }
        set { numItemsSpent++; }
    }

    public static int totalItems
    {
        get { return totalNumItems; }
        set { }
    }
}
