/*
 * Shows a full-screen IMGUI menu with three image buttons. One loads scene 2, and the other two
 * open store pages in the browser. Every button also starts the Android activity indicator through
 * the Load coroutine and plays the click sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mann : MonoBehaviour
{

    public GUISkin skins;
    public Texture bg;
    public AudioClip click;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg);

        // With a 1920x1080 screen this button is 384x324 at (192, 432), which makes it the largest
        // target on the screen.
        if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.4F, Screen.width * 0.2f, Screen.height * 0.3F), string.Empty, skins.customStyles[7]))
        {

            Application.LoadLevel(2);
            StartCoroutine(Load());
            // The audio shortcut needs an AudioSource component on this same GameObject.
            audio.PlayOneShot(click);
        }
        if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.85f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, skins.customStyles[8]))
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

            StartCoroutine(Load());
            audio.PlayOneShot(click);
        }
        if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.85f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, skins.customStyles[9]))
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=com.example.action");

            StartCoroutine(Load());
            audio.PlayOneShot(click);
        }

    }
    /// <summary>
    /// Sets the large spinner style and starts the indicator. The zero-second wait only lets the
    /// coroutine end on a later frame.
    /// </summary>
    IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0.0f);
    }
}
