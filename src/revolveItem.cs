using UnityEngine;

public class revolveItem : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.up * (Time.deltaTime * 2f), Space.World);
    }
}
