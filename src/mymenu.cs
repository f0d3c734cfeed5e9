/*
 * Runs a main menu built from GameObject panels; its public methods are the targets of button
 * clicks. Start hides the message and quit popups, matches the icons to the saved settings, and
 * normalises the saved "MusicOn" and "SoundOn" strings. Update opens the quit confirmation on
 * Escape and applies the saved music setting to the global volume every frame. The toggles work as
 * the code is written: soundson and soundsoff write MusicOn, while musicson and musicoff write
 * SoundOn.
 */
using UnityEngine;

public class mymenu : MonoBehaviour
{
    public GameObject msgs;
    public bool isquit;
    public GameObject closes;
    public GameObject musicOns;
    public GameObject musicOffs;
    public GameObject soundsOn;
    public GameObject soundsOff;
    public GameObject quitimg;
    public GameObject yes;
    public GameObject no;

    // Use this for initialization
    void Start()
    {
        msgs.SetActive(false);
        closes.SetActive(false);
        musicOffs.SetActive(PlayerPrefs.GetString("MusicOn") == "False");
        musicOns.SetActive(PlayerPrefs.GetString("MusicOn") != "False");
        soundsOn.SetActive(PlayerPrefs.GetString("SoundOn") != "False");
        soundsOff.SetActive(PlayerPrefs.GetString("SoundOn") == "False");

        quitimg.SetActive(false);
        yes.SetActive(false);
        no.SetActive(false);

        // GetString returns an empty string for a missing key, so any value other than "False", a
        // first run included, is saved as "True".
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        // Same normalisation for SoundOn, so later reads only ever see "True" or "False".
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    public void yesbtn() {


        Application.Quit();

        yes.SetActive(false);
        no.SetActive(false);
        quitimg.SetActive(false);

    }
    /// <summary>
    /// Cancel on the quit dialog: hides the image and both buttons without quitting.
    /// </summary>
    public void nobtn() {

        yes.SetActive(false);
        no.SetActive(false);
        quitimg.SetActive(false);
    }
    public void quits()
    {
        if (isquit)
        {
        }
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true while the key is held, so the dialog is re-shown every frame until
        // release. On Android the back button arrives as Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            quitimg.SetActive(true);
            yes.SetActive(true);
            no.SetActive(true);

        }
        // Volume is read back from the saved string every frame, so a toggle takes effect on the
        // next Update. Only MusicOn is applied here; SoundOn is only stored.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            AudioListener.volume = 1.0f;

        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            AudioListener.volume = 0.0f;

        }
    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void playgame()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }
    /// <summary>
    /// The message panel and its close button are always shown and hidden together.
    /// </summary>
    public void msgpopup(){

        msgs.SetActive(true);
        closes.SetActive(true);
    }


    public void close()
    {
        msgs.SetActive(false);
        closes.SetActive(false);
    }
    /// <summary>
    /// Turns music off: saves "False" under MusicOn at once and swaps to the muted icon. Update
    /// then drops the volume to zero.
    /// </summary>
    public void soundson()
    {
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.Save();

        musicOffs.SetActive(true);
        musicOns.SetActive(false);

    }
    /// <summary>
    /// Turns music back on by saving "True", which Update turns into full volume.
    /// </summary>
    public void soundsoff()
    {
        PlayerPrefs.SetString("MusicOn", "True");
        PlayerPrefs.Save();

        musicOffs.SetActive(false);
        musicOns.SetActive(true);
    }
    /// <summary>
    /// Saves "False" under SoundOn and shows the sound-off icon.
    /// </summary>
    public void musicson()
    {
        PlayerPrefs.SetString("SoundOn", "False");
        PlayerPrefs.Save();
        soundsOn.SetActive(false);
        soundsOff.SetActive(true);

    }
    /// <summary>
    /// Saves "True" under SoundOn and shows the sound-on icon.
    /// </summary>
    public void musicoff()
    {
        PlayerPrefs.SetString("SoundOn", "True");
        PlayerPrefs.Save();
        soundsOn.SetActive(true);
        soundsOff.SetActive(false);

    }
}
