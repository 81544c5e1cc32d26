/*
 * Updates the level's HUD each frame: the player's forward z distance as the score, and a
 * countdown that turns the warning color at ten seconds or less. When time runs out before the
 * level is complete, it shows the time-up object, and it reloads the scene when the player falls.
 * The player script lowers the shared countDown field and sets the completion flag read here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject player;
    public GameObject timeUpAnim;
    public Text timer;
    public Text score;
    public Text levelName;
    public float countDown;
    public Color warningColor;
    public Color defaultColor;

    private player playerScript;

    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(true);
        playerScript = player.GetComponent<player>();
        LevelName();

    }

    // Update is called once per frame
    void Update()
    {
        DisplayScore();
        Timer();
        Fall();
    }

    private void DisplayScore()
    {
        // The score is the z position rounded to a whole number, so z 123.6 shows as 124.
        score.text = player.transform.position.z.ToString("0");
    }

    void LevelName()
    {
        levelName.text = SceneManager.GetActiveScene().name;
    }

    void Timer()
    {
        countDown -= Time.deltaTime;
        timer.text = "Time Left: " + countDown.ToString("0");

        if(countDown <= 0)
        {
            // Clamping to zero keeps the display from going negative and lets the player script's
            // exact equality test against zero trigger its death.
            countDown = 0;
            if(playerScript.checkLvlComp == true)
            {
                timeUpAnim.SetActive(false);
            }
            else
            {
                timeUpAnim.SetActive(true);
            }
        }

        if(countDown <= 10)
        {
            timer.color = warningColor;
        }

        else
        {
            timer.color = defaultColor;
        }
    }

    void Fall()
    {
        // Falling below y -10 restarts the level by reloading the active scene by name.
        if(player.transform.position.y < -10)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
