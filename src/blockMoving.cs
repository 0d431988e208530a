using UnityEngine;

public class blockMoving : MonoBehaviour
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
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("idle"))
        {
            anim.SetTrigger("leftToRightToLeft");
        }
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("moveBlockL2R2L"))
        {
            anim.SetTrigger("idle");
        }
    }
}
