/*
 * Moves the object in a loop between y −3 and y 2 at 0.05 units per frame. It holds at the top for
 * timeToWait seconds with its capsule collider on, then turns the collider off and sinks again.
 */
using UnityEngine;

public class moveItem : MonoBehaviour
{
    public bool up;
    public CapsuleCollider ccOnOrOff;
    public bool down = true;
    public float timeToWait = 1f;


    // Start is called before the first frame update
    void Start()
    {
        ccOnOrOff = GetComponent<CapsuleCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        if (up)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + .05f, transform.position.z);
        }

        if (down)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - .05f, transform.position.z);
        }

        if (transform.position.y < -3)
        {
            up = true;
            down = false;
        }
        else if(transform.position.y >= 2)
        {
            // Clamps to exactly 2, so the timer below counts down only while the object rests at
            // the top.
            transform.position = new Vector3(transform.position.x, 2, transform.position.z);
            timeToWait -= Time.deltaTime;
            ccOnOrOff.enabled = true;
            up = false;
        }
        if(timeToWait <= 0)
        {
            ccOnOrOff.enabled = false;
            // Reset to 1 second, whatever timeToWait started at.
            timeToWait = 1;
            down = true;
        }

    }
}
