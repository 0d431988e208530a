using UnityEngine;

public class tutorialDone : MonoBehaviour
{
    public GameObject[] levels;
    public GameObject moveText;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if(forceTutorial.tutorialDone == false)
        {
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i].SetActive(false);
            }
          
        }
        else
        {
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i].SetActive(true);
            }
            Destroy(moveText);
            Destroy(GetComponent<tutorialDone>());
        }
    }
}
