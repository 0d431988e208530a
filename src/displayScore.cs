using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class displayScore : MonoBehaviour
{
    //variable for text to be displayed on screen
    
    int score;
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        
    }

    // Update is called once per frame
    void Update()
    {
        //will update the score text every frame
        score = Scoring.ItemsCollected;
        text.text = "Total Items Collected: " + score + " / " + Scoring.totalItems;
    }
}
