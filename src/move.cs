/*
 * Spins the object about its up axis by 0.1 degrees per frame, times Time.timeScale, so it stops
 * while the game is paused.
 */
using UnityEngine;

public class move : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

        transform.Rotate(Vector3.up * Time.timeScale * 0.1f);
    }
}
