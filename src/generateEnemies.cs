using UnityEngine;

public class generateEnemies : MonoBehaviour
{
    public GameObject enemyPrefab;
    private float timer;
    GameObject newEnemy;
    public float enemyGenerationSpeed = 4.0f;
    private int initialEnemyCount = 4;
    float randx, randz;
    Quaternion rot;
    public float roomTime = 30f;
    float roomTimer = 0.0f;
    int childCount = 0;
    public GameObject enemyHolder;
    public Animator anim;
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        rot = enemyPrefab.transform.rotation;

        //generation of first 4 enemies
        for (int i = 0; i < initialEnemyCount; i++)
        {
            randx = Random.Range(-141f, -209.6f);
            randz = Random.Range(-109.4f, -43.8f);
            newEnemy = Instantiate(enemyPrefab, new Vector3(randx, 0, randz), rot, enemyHolder.transform);
        }
        timer = enemyGenerationSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        roomTimer += Time.deltaTime;

        randx = Random.Range(-138f, -212.6f);
        randz = Random.Range(-111.4f, -40.8f);

        if (roomTimer > roomTime)
        {
            if(enemyHolder.transform.childCount == 0)
            {
                anim.SetTrigger("opendoor");

                //when the player is outside the area of the first room, the initial room will be deleted and they cannot go back
                if(player.transform.position.x < -222)
                {
                    Destroy(GameObject.Find("BattleRoom"));
                }
            }
        }
        else
        {
            if(timer <= 0)
            {
                newEnemy = Instantiate(enemyPrefab, new Vector3(randx, 0, randz), rot, enemyHolder.transform);
                timer = enemyGenerationSpeed;
            }
        }
        
        
        
    }
}
