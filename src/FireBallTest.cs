/*
 * Shoots fireballs toward the mouse: when the shoot key is pressed and coolDown seconds have
 * passed, Cast plays the throw animations and turns the mouse offset from screen centre into an
 * angle on the ground plane. It then spawns the fireball one unit from the player in that
 * direction, at player height plus 2, and restarts the cooldown.
 */
using UnityEngine;

public class FireBallTest : MonoBehaviour
{
    private Transform playerLocation;
    [SerializeField]
    private GameObject fireBall;

    private Vector3 fireBallPosition;

    private float fireBallAngle;

    private Quaternion fireBallQuaternion;

    [SerializeField]
    private KeyCode shoot;
    
    /// <summary>
    /// Starts above coolDown so the first cast is available at once.
    /// </summary>
    private float timer = 2f;
    
    private Animator anim;

    public float coolDown;
    

    private void Awake()
    {
        playerLocation = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        anim = GetComponent<Animator>();
        coolDown = 0.5f;
    }

    void Update()
    {
        timer += Time.deltaTime;

        if (timer >= coolDown)
        {
            if (Input.GetKeyDown(shoot))
            {
                Cast();
                
               
            }
        }
        
    }

    public void Cast()
    {
        anim.SetTrigger("raiseGun");
        anim.SetTrigger("shootFireball");
        
        
        // Screen x maps to world x and screen y to world z; these fields hold only the offset
        // until FireBallPositionSetter replaces them.
        fireBallPosition.x = Input.mousePosition.x - Screen.width / 2f;
        fireBallPosition.z = Input.mousePosition.y - Screen.height / 2f;
        fireBallPosition.y = playerLocation.transform.position.y + 2f;
        
        
        // Gives degrees clockwise from +z: the mouse straight above centre gives 0, to the right
        // gives 90, below gives ±180.
        fireBallAngle = 180 / Mathf.PI * Mathf.Atan2(fireBallPosition.x, fireBallPosition.z);

        fireBallQuaternion = Quaternion.Euler(90, 0, -fireBallAngle);
        
        FireBallPositionSetter();

        Instantiate(fireBall, fireBallPosition, fireBallQuaternion);
        
        timer = 0;
    }

    private void FireBallPositionSetter()
    {
        //takes the input x and z positions to find the angle, then takes this angle into the sin and cos
        float x = Mathf.Sin(Mathf.PI / 180 * fireBallAngle);
        // Sqrt drops the cosine's sign, so the branches below negate z beyond ±90°: at 135°, x and
        // z are both 0.707 and z becomes -0.707.
        float z = Mathf.Sqrt(1 - Mathf.Pow(x, 2));

        //assigns the values based on changes in angles to vary x and z, then goes off of the players offset. 
        if (fireBallAngle >= 0 && fireBallAngle <= 90)
        {
            fireBallPosition.x = x + playerLocation.transform.position.x;
            fireBallPosition.z = z + playerLocation.transform.position.z;
        
            
        }
        else if (fireBallAngle > 90 && fireBallAngle <= 180)
        {
            fireBallPosition.x = x + playerLocation.transform.position.x;
            fireBallPosition.z = -z + playerLocation.transform.position.z;
        }
        else if (fireBallAngle < 0 && fireBallAngle >= -90)
        {
            fireBallPosition.x = x + playerLocation.transform.position.x;
            fireBallPosition.z = z + playerLocation.transform.position.z;
        }
        else if (fireBallAngle < -90 && fireBallAngle >= -180)
        {
            fireBallPosition.x = x + playerLocation.transform.position.x;
            fireBallPosition.z = -z + playerLocation.transform.position.z;
        }
    }

 
}
