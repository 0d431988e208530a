/*
 * Swings the object endlessly between three orientations: its starting rotation, then -150° and
 * -210° about world up, taken as absolute rotations.
 */
using UnityEngine;

public class finalScene : MonoBehaviour
{

    Quaternion initRot, finalLeftRot, finalRightRot;

    int count;
    public GameObject fireball;
    public GameObject gun;
    GameObject fireballInstantiation;

    private float speed = 2.0f;




    // Start is called before the first frame update
    void Start()
    {
        initRot = transform.rotation;
       
        finalLeftRot = Quaternion.AngleAxis(-150, Vector3.up);
        finalRightRot = Quaternion.AngleAxis(-210, Vector3.up);

    }

    // Update is called once per frame
    void Update()
    {
        if (fireballInstantiation)
        {
            Debug.Log(fireballInstantiation.GetComponent<Rigidbody>().velocity);
        }

        // count modulo 3 picks the phase, and coming within 1° of the target moves on to the next
        // phase.
        if(count%3 == 0)
        {
            // Slerp with t = deltaTime × speed closes a fixed fraction each frame, about 3.3% of
            // the remaining angle at 60 fps, so the turn eases out and relies on the 1° threshold
            // to finish.
            transform.rotation = Quaternion.Slerp(transform.rotation, initRot, Time.deltaTime * speed);
            if((Quaternion.Angle(transform.rotation, initRot) < 1f))
            {
                count++;
            }
        }
        else if(count%3 == 1)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, finalLeftRot, Time.deltaTime * speed);
            if((Quaternion.Angle(transform.rotation, finalLeftRot) < 1f))
            {
                count++;
            }
        }
        else if(count%3 == 2)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, finalRightRot, Time.deltaTime * speed);
            if((Quaternion.Angle(transform.rotation, finalRightRot) < 1f))
            {
                count++;
            }
        }


    }
}
