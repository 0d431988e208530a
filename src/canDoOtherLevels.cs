using UnityEngine;

public class canDoOtherLevels : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        print(forceTutorial.tutorialDone);
        forceTutorial.tutorialDone = true;
        print(forceTutorial.tutorialDone);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
