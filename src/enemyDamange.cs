using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class enemyDamange : MonoBehaviour
{
    public float health = 100.0f;

    private float timer;
    private float maxDamageTime = 0.5f;
    private float deathTimer = 4;

    private float timeSinceLastHit = 1f;

    public float enemyDamage = 4.0f;
    public float obstacleDamage = 10f;

    public Slider healthBar;

    public Text deathText;

    private Animator anim;
    
    private bool canBeHit;
    
    // Start is called before the first frame update
    void Start()
    {
        timer = maxDamageTime;
        
        healthBar.value = 100;
        deathText.enabled = false;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (canBeHit)
        {
            timeSinceLastHit -= Time.deltaTime;
        }
        
        
      
        //finds the current value of health and assigns it to the health bar
        healthBar.value = health;
        //plays the death animation when health is 0
        if(health <= 0)
        {
            anim.SetTrigger("death");
            deathText.enabled = true;
            deathTimer -= Time.deltaTime;
            Debug.Log(deathTimer);
            if(deathTimer <= 0)
            {
                //opens main menu and resets the health to 100 again
                SceneManager.LoadScene("MainHub");
                health = 100.0f;
            }
        }
    
    }

    //function used in another script whenever something happens to add health
    public void increaseHealth(float healthAmount)
    {
        health += healthAmount; 
    }

    //function called that defines what happens when overlapping an object
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag != "Enemy") return;
        canBeHit = true;
        
        timer -= Time.deltaTime;

        //takes health based on a timer
        if(other.gameObject.tag == "Enemy" && timer <=0f && timeSinceLastHit <= 0f)
        {

            health -= enemyDamage;
            timer = maxDamageTime;
            timeSinceLastHit = 2f;
            anim.SetTrigger("hit");
            canBeHit = false;
            
        }

    }

    //decreases health on collision with  an object
    private void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "harmingObstacle")
        {
            health -= obstacleDamage;
            anim.SetTrigger("hit");
        }
        
    }
    //collision when falling into water
    private void OnCollisionStay(Collision col)
    {
        if(col.gameObject.tag == "water")
        {
            health -= 100;
        }
    }
}
