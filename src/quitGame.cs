/*
 * Quits the application, though Application.Quit does nothing in the editor.
 */
using UnityEngine;

public class quitGame : MonoBehaviour
{
   public void QuitApp()
   {
       Application.Quit();
   }
}
