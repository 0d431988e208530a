/*
 * Scatters enemy prefabs over the attached terrain: Awake spawns spawnCount at once, and each
 * Spawn call places enemies at random x/z around the terrain position plus spawnOrigin, sets them
 * on the sampled ground and parents them to the terrain.
 */
using UnityEngine;


[RequireComponent(typeof(Terrain))]
public class EnemiesSpawner : MonoBehaviour 
{

    #region Fields

    [SerializeField] private float spawnRadius = 200f;
    [SerializeField] private int spawnCount = 10;
    [SerializeField] private GameObject[] enemiesPrefabs;
    [SerializeField] private Vector3 spawnOrigin;

    private Terrain terrain;
    private GameObject enemyInstance;

    private Vector3 spawnPosition;

    #endregion // Fields

    #region Methods

    void Awake()
    {
        terrain = GetComponent<Terrain>();
        
        Spawn(spawnCount);
    }

    public void Spawn(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Two uniform draws span -spawnRadius to +spawnRadius and cluster near zero; radius
            // 200 with draws 0.75 and 0.25 gives 100.
            spawnPosition.x = Random.value * spawnRadius - Random.value * spawnRadius;
            spawnPosition.z = Random.value * spawnRadius - Random.value * spawnRadius;
            
            spawnPosition += (spawnOrigin + transform.position);
            
            // SampleHeight is relative to the terrain's base, so the terrain's world y is added
            // back.
            spawnPosition.y = terrain.SampleHeight(spawnPosition) + transform.position.y;
            
            enemyInstance = Instantiate(enemiesPrefabs[Random.Range(0, enemiesPrefabs.Length)],
                spawnPosition, Quaternion.identity);
            
            enemyInstance.transform.SetParent(transform);
            
            enemyInstance.SetActive(true);
        }
    }

    #endregion // Methods

}
