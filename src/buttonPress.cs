using UnityEngine;

public class buttonPress : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision col)
    {
        print("yo");
        if(col.transform.tag == "Player")
        {
            print("yo");
        }
    }
}
