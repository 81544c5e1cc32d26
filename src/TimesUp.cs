/*
 * Restarts the current level by reloading the active scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimesUp : MonoBehaviour
{
   public void timeUp()
   {
       SceneManager.LoadScene(SceneManager.GetActiveScene().name);
   }
}
