using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    public GameObject player;
    public Vector3 offset;

    // Update is called once per frame
    void Update()
    {
        // Runs in Update, so the camera keeps a fixed offset without smoothing.
        transform.position = player.transform.position + offset;
    }
}
