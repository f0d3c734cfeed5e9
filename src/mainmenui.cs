/*
 * Draws a full-screen IMGUI menu: the background texture first, then six image-only buttons styled
 * from the skin's custom styles. Each button's position and size are fractions of the current
 * screen size.
 */
using UnityEngine;

public class mainmenui : MonoBehaviour
{

    public GUISkin skins;
    public Texture bg;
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

        // Drawn before the buttons so that IMGUI paints them on top of it.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg);

        // Rects scale with the screen: on 1920x1080 this one sits at x 1632, y 108 and is about
        // 115x76. The skin must hold custom styles up to index 6, or indexing throws.
        if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.1F, Screen.width * 0.06f, Screen.height * 0.07F), string.Empty, skins.customStyles[1]))
        {
        }
        if (GUI.Button(new Rect(Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skins.customStyles[2]))
        {
        }
        if (GUI.Button(new Rect(Screen.width * 0.86f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skins.customStyles[3]))
        {
        }
        if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.6F, Screen.width * 0.2f, Screen.height * 0.1F), string.Empty, skins.customStyles[4]))
        {

            // Loads the scene at build index 1.
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.78F, Screen.width * 0.2f, Screen.height * 0.1F), string.Empty, skins.customStyles[5]))
        {

        }
        if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.78F, Screen.width * 0.2f, Screen.height * 0.1F), string.Empty, skins.customStyles[6]))
        {


        }

    }
}
