/*
 * Keeps the mob's MobMovement disabled and its walk flag off until the watched door has risen
 * above y 7 and come back below it; from then on both are switched on every frame.
 */
using UnityEngine;

public class enableMovement : MonoBehaviour
{
    
    public GameObject door;

    bool doorHasBeenOpened;
    bool doorClosed;
    
    private MobMovement mobMovementScript;
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        mobMovementScript = GetComponent<MobMovement>();
        mobMovementScript.enabled = false;
        
        anim = GetComponent<Animator>();
        anim.SetBool("walk", false);


    }

    // Update is called once per frame
    void Update()
    {
        if (door.transform.position.y > 7)
        {
            doorHasBeenOpened = true;
        }


        if (doorHasBeenOpened)
        {
            // For example, door heights 0, then 8, then 6 set both flags, and neither flag is ever
            // cleared.
            if (door.transform.position.y < 7)
            {
                doorClosed = true;
            }
        }




        if (doorClosed)
        {
            mobMovementScript.enabled = true;
            anim.SetBool("walk", true);
        }
    }
}
