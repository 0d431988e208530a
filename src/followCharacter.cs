using UnityEngine;

public class followCharacter : MonoBehaviour
{
    public GameObject character;

    //creates an internal distance between the character and camera,
    //this way poatition changes reflect off of player and orient themselves off of that relative offset
    Vector3 distance;

    // Start is called before the first frame update
    void Start()
    {
        distance = transform.position - character.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        //every frame it changes the position of the camera based off of where the character is going and the offset
        transform.position = character.transform.position + distance;
    }
}
