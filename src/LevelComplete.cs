/*
 * Shows the level-complete object when the player reaches the end trigger.
 */
using UnityEngine;
using UnityEngine.Events;

public class LevelComplete : MonoBehaviour
{
    public GameObject lvlComp;

    public void lvlComplete()
    {
        lvlComp.SetActive(true);
    }
}
