/*
 * Starts play by loading the scene right after the current one in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class play : MonoBehaviour
{
   public void beginGame()
   {
       SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
   }
}
