using UnityEngine;

public class openDoor : MonoBehaviour
{


    public bool allEnemiesDestroyed;
    public float distanceToOpen;
    public int enemiesToDestroy;
    float distance;
    float speed = 4;
    GameObject player;

    Vector3 p0;
    Vector3 pointOnThePlane;
    public GameObject[] enemies;

    bool enemiesRemain = true;


    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }


    // Update is called once per frame
    void Update()
    {


        Vector3 normal = transform.up;

        p0 = player.transform.position;
        pointOnThePlane = transform.position;

        distance = Vector3.Dot(p0 - pointOnThePlane, normal);



        enemiesRemain = false;
        for (int x = 0; x < enemies.Length; x++)
        {
            if (enemies[x] != null)
            {
                enemiesRemain = true;
            }
        }


        if (!enemiesRemain)
        {
            allEnemiesDestroyed = true;

        }

        //if the player is on the inside of the door, we will close the door, this is to stop the player from getting trapped!
        if (distance < 0 && transform.position.y > 6.7 && player.transform.position.z > 10)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
        }

        else if (distanceToOpen > 0)
        {
            if (distance < distanceToOpen && distance > 0)
            {
                if (transform.position.y < 20)
                {
                    transform.Translate(Vector3.up * Time.deltaTime * speed);
                }
            }
        }

        else
        {
            if (allEnemiesDestroyed)
            {
                if (transform.position.y < 20 && distance > 0)
                {
                    transform.Translate(Vector3.up * Time.deltaTime * speed);
                }
            }

        }



    }
}
