using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class finalScore : MonoBehaviour
{
    public int totalItems;
    public int numItems;
    public float percentage;
    public Text endText;
    public string scoreText = "";
    public string extraText = "";

    // Start is called before the first frame update
    void Start()
    {
        //get variables from static class
        totalItems = Scoring.totalItems;
        numItems = Scoring.ItemsCollected;
        print(Scoring.totalItems);
        print(Scoring.ItemsCollected);
        //if you know basic math then you understand what is going on here because the percentage needs to work for 
        //any amount of items collected
        
        percentage = (float)numItems / totalItems;
        percentage = Mathf.Round(percentage * 100);
        //making sure it does not go over 100 because of clamping problems
        if(percentage > 100)
        {
            percentage = 100;
        }

        //assigns text to end screen depending on peformance
        if(percentage <= 25)
        {
            extraText = "Try harder next time,\n you barely explored.";
        }
        else if(percentage <= 50)
        {
            extraText = "You did better than those losers\nin the less than 25% range,\nbut you did not look around much,\nmaybe try some more exploration.";
        }
        else if(percentage <= 75)
        {
            extraText = "You really made an effort,\ncheck a few more spots next time and keep exploring.\nYou will get a better percent, believe it.";
        }
        else if(percentage < 100)
        {
            extraText = "You actually looked around and found quite a bit," +
                            "\na little more careful looking, and killing of enemies then you will have them all, great job.";
        }
        else if(percentage >= 100)
        {
            extraText = "Wow you found them all and achieved a perfect score, you played this game to its fullest extent." +
               "\nWe the developers thank you for your time and effort." +
               "\nWe hope you had a great time." +
               "\nAnd remember cardio and abs are overrated!";
        }
        //This part with \n is to shift text to a new line
        scoreText = "You collected " + numItems + " items" +
            "\n out of a possible " + totalItems + "." +
            "\n That is about " + percentage + "%!" +
            "\n" + extraText;

        endText.text = scoreText;

       
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
