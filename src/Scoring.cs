using UnityEngine.SceneManagement;

public static class Scoring
{
    private static int numItemsCollected;
    private static int totalNumItems = 75; 
    static Scene[] scenes = new Scene[SceneManager.sceneCountInBuildSettings];

    /// <summary>
    /// THis is the number for the currency variable
    /// </summary>
    public static int ItemsCollected
    {
        get { return numItemsCollected; }
        set { numItemsCollected++; }
    }

    public static int totalItems
    {
        get { return totalNumItems; }
        set { totalNumItems++; }
    }

    //Bool for special items like the door unlocker or specific item drops that should only spawn once
    public static bool level1Extra1 = false;
}
