/*
 * Loads the mainMenu or ReadThis scene by name, so each must be in the build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMenu : MonoBehaviour
{
    public void LoadMainMenu()
    {
        SceneManager.LoadScene("mainMenu");
    }

    public void LoadReadThis()
    {
        SceneManager.LoadScene("ReadThis");
    }
}
