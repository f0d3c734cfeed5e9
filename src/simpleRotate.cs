/*
 * Spins the object about its local up axis at 50 degrees per second, whatever the frame rate.
 */
using UnityEngine;

public class simpleRotate : MonoBehaviour
{
    private void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 50);
    }
}
