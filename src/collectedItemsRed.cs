using UnityEngine.SceneManagement;

public static class collectedItemsRed
{
    //private static members, one if for game changes and the other for building the list
    private static int numItemsCollected;
    private static int numItemsSpent;
    private static int totalNumItems = 25;

    //this static variable will be used in passing the two values between levels and to change values
    static Scene[] scenes = new Scene[SceneManager.sceneCountInBuildSettings];

    //Bool for special items like the door unlocker or specific item drops that should only spawn once
    public static bool canPurchase = false;
    
    /// <summary>
    /// THis is the number for the currency variable
    /// </summary>
    //getter and setter methods
    public static int itemsCollected
    {
        get { return numItemsCollected; }
        set { numItemsCollected++; }
    }

    public static int itemsSpent
    {
        get { return numItemsSpent; }
        set { numItemsSpent++; }
    }

    /// <summary>
    /// this is the number for total items for the variable
    /// </summary>
    public static int totalItems
    {
        get { return totalNumItems; }
        set { }
    }
}
