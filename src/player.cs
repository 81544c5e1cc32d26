/*
 * Pushes the player forward with a constant force and sideways while the arrow keys are held, and
 * settles the level outcome against the GameManager timer. Reaching the end trigger marks the
 * level complete, hitting an obstacle costs three seconds, and a zero timer without completion
 * calls Die.
 */
using UnityEngine;

public class player : MonoBehaviour
{
    public Rigidbody rb;
    public float moveHori;
    public float forwardForce;
    public GameObject levlComp;
    public GameObject deathParticles;
    public bool checkLvlComp;

    private LevelComplete lvlCompScript;
    private GameManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        checkLvlComp = false;
        lvlCompScript = levlComp.GetComponent<LevelComplete>();
        deathParticles.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Die deactivates this object, so Unity stops calling Update and this check cannot fire
        // twice.
        if(gameManager.countDown == 0 && !checkLvlComp)
        {
            Die();
        }
    }

    //applies physics.
    void FixedUpdate()
    {
        rb.AddForce(0, 0, forwardForce);

        if(Input.GetKey(KeyCode.LeftArrow))
        {
            Vector3 left = new Vector3(-moveHori, 0, 0);
            // VelocityChange adds moveHori straight to the velocity each physics step and ignores
            // mass, so sideways speed keeps building while the key is held.
            rb.AddForce(left, ForceMode.VelocityChange);
        }

        // Right key press.
        if(Input.GetKey(KeyCode.RightArrow))
        {
            Vector3 right = new Vector3(moveHori, 0, 0);
            rb.AddForce(right, ForceMode.VelocityChange);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("end"))
        {
            lvlCompScript.lvlComplete();
            checkLvlComp = true;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.CompareTag("obstacles"))
        {
            // Each obstacle contact subtracts three seconds, so 12.5 becomes 9.5, which also turns
            // the timer to the warning color.
            gameManager.countDown = gameManager.countDown - 3;
            Debug.Log("penelty");
        }
    }

    void Die()
    {
        deathParticles.SetActive(true);
        gameObject.SetActive(false);
        Instantiate(deathParticles, transform.position, Quaternion.identity);
    }
}
