using UnityEngine;

public class doorMoving : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        //if not idle then play the door animation
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("idle"))
        {
            anim.SetTrigger("moveDoor");
        }

        //if the condition is gone then set the doors back to idle as it cannot go unles the condition is m
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("moveDoor1"))
        {
            anim.SetTrigger("idle");
        }
    }
}
