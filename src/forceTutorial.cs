/*
 * Static flag kept across scene loads for the whole run.
 */
using UnityEngine.SceneManagement;

public static class forceTutorial
{
    public static bool tutorialDone = false;
    static Scene[] scenes = new Scene[SceneManager.sceneCountInBuildSettings];
}
