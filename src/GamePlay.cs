/*
 * Runs the in-game HUD and the pause and game-over screens from OnGUI, and shares state with other
 * scripts through static flags such as isPause, isgameovers, score and playerHealth. Each GUI pass
 * draws the damage flash, then either the play HUD or the pause dialog, then the game-over screen
 * when health reaches zero, then the health bar. Pausing sets Time.timeScale to 0 and disables
 * fpsController; resume, restart and menu restore timeScale 1 and re-enable it. Ads show once per
 * pause, re-armed a second after resume, and once per death.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour
{
    private bool pauseAds;
    private bool levelFailAds;
    public static bool levelCompleteAds;

    public Texture commando;
    private Texture damage;

    public static bool isGamePaused;
    public static bool isgameovers;

    public static int score;
    public Texture gameLevel;
    /// <summary>
    /// Screen size is captured once when the component is created and never refreshed, unlike the
    /// Screen.width reads elsewhere in OnGUI.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;
    private int bestScore;
    public static bool isPause;
    public static bool isHideCrossOver;
    public GameObject heliActive;
    public GUISkin guiSkin;
    private Texture texPause;
    private Texture clockBG;
    private Texture texScore;
    private Texture texBest;
    private Texture clockFG;
    private Texture texBG;
    private Texture gameOver;
    private Texture gamePause;
    public Texture shootTex;
    public Texture zoomTex;
    public Texture texLevel1;
    public Texture levelCleared;
    //This is the player's current health. It will be received from some other script.
    public static float playerHealth = 10000;
    public static bool isGameOver = true;
    public static bool isSnipper;
    private int timeReload;
    public static bool isReadarShow;
    public Texture texSnipper;
    public Texture snipper;
    public static bool isTextureFireZoom;
    private float clockFGMaxWidth = 0;
    private float currentHealth;
    private float btnHealthX;
    private float btnHealthY;
    private float btnHealthWidth;
    private float btnHealthHeight;
    private float newBarWidth;
    public bool isDeathAds = true;
    public static bool levelClearEscPressed;

	public static AndroidJavaClass pluginClassP;
	public static AndroidJavaObject jObjectP;

    public MarineTroopHitDownToRun marinetroop;
    public MSPFps fpsController;
    public static bool isRedarShowing;
    void Update()
    {
    }
    void Start()
    {


        // Statics outlive a scene reload, so restart and menu, which reload scenes, rely on Start
        // to reset these flags and the score.
        AudioListener.pause = false;
        levelFailAds = true;
        pauseAds = true;
        isRedarShowing = false;
        levelClearEscPressed = false;
        score = 0;

        loadResources();
        // 10000 is both the starting health and the marker value that OnGUI treats as "undamaged".
        playerHealth = 10000;
        loadResources();
        // clockFG must have loaded from Resources, or reading its width throws.
        clockFGMaxWidth = clockFG.width;
        // Used only while playerHealth is still exactly 10000, giving a full bar: 100/100.
        currentHealth = 100;
        // Bar geometry follows screen height only. At SH 1080: width 358.56, height 46.44, x 10.8,
        // y 51.84.
        btnHealthWidth = SH * 0.332f;
        btnHealthHeight = SH * 0.043f;
        btnHealthX = SH * 0.01f;
        btnHealthY = SH * 0.048f;
		isPause = false;
		isgameovers = false;
    }

    void loadResources()
    {
        // Resources.Load returns null for a missing asset, and the as-cast yields null for a
        // non-texture. zoomTex is overwritten here even though it is public.
        texPause = Resources.Load("Pause") as Texture;
        clockBG = Resources.Load("clockBG") as Texture;
        clockFG = Resources.Load("clockFG") as Texture;
        texBG = Resources.Load("texBG") as Texture;
        gamePause = Resources.Load("paused") as Texture;
        gameOver = Resources.Load("gameover") as Texture;
        zoomTex = Resources.Load("texzoom") as Texture;
        damage = Resources.Load("dmages") as Texture;
 
      
    }
    void ShowAdds() 
	{
         isDeathAds = false;
    }
    void OnGUI()
    {
        // Drawn before the skin is assigned, and the click result is ignored.
        GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.59f, Screen.width * 0.18f, Screen.height * 0.3f), string.Empty, guiSkin.customStyles[21]);

        GUI.skin = guiSkin;

        // Font sizes follow screen width: at 1920 px they are 48 and 192.
        guiSkin.customStyles[2].fontSize = Screen.width / 40;
        guiSkin.customStyles[3].fontSize = Screen.width / 10;

        // OnGUI can run several times per frame, so a delay coroutine starts on each pass while
        // attack2 is set. Each one clears attack2 after 0.7 s.
        if (MarineTroopHitDownToRun.attack2 && !isPause && !isgameovers)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), damage);
            StartCoroutine(dalaydamage());
        }


        if (isPause == false && playerHealth > 0)
        {
            GUI.depth = 0;
            DrawGamePlayGUI();

            if (isTextureFireZoom == false)
            {
                GUI.DrawTexture(new Rect(Screen.width - 200, Screen.height * 0.64f, 200, 200), shootTex);

            }



        }
        // Audio is paused on every pass while paused. pauseAds limits the ad call to once until
        // pauseAdsLoading re-arms it.
        if (isPause == true && playerHealth > 0)
        {
            print("AAA is Puased");
            //This is to pause and un-pause audio
            AudioListener.pause = true;
            DrawPauseDialog();
            if (pauseAds)
            {
                AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin();
                pauseAds = false;
            }
        }
        guiSkin.customStyles[1].fontSize = Screen.width / 30;


        // Bar width is health/10000 of btnHealthWidth/1.23. At playerHealth 5000 and a width of
        // 358.56, that gives 0.5 × 291.51 ≈ 145.76.
        if (playerHealth > 0)
        {
            if (playerHealth == 10000)
            {
                newBarWidth = ((currentHealth / 100) * btnHealthWidth/1.23f);
            }
            else
            {
                currentHealth = playerHealth;
                newBarWidth = ((currentHealth / 10000) * btnHealthWidth/1.23f);
            }
        }



		
		// This whole branch runs on every GUI pass while health is at or below zero. Statics keep
		// the death state visible to other scripts.
		if (playerHealth <= 0) 
		{
			isgameovers = true;
            AudioListener.pause = true;
            fpsController.enabled = false;
           
            if (isDeathAds) 
			{
				isDeathAds = false;
			}
            print("Player Health Down");
            
            // A missing bestScore key reads as 0, so any positive first score is saved.
            if (score > PlayerPrefs.GetInt("bestScore"))
            {
                bestScore = score;
                PlayerPrefs.SetInt("bestScore", bestScore);
                PlayerPrefs.Save();
            }
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
			GUI.DrawTexture(new Rect((SW * 0.0001f), (SH * 0.0001f), SW, SH), gameOver);
            if (GUI.Button(new Rect(SW * 0.54f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, guiSkin.customStyles[18]))
            {
                AudioListener.pause = false;
                Time.timeScale = 1.0f;
                fpsController.enabled = true;
                // Reloading the scene runs Start again, which resets health, flags and ad guards.
                // The statements after it still run in this pass.
                Application.LoadLevel(Application.loadedLevel);
                isgameovers=false;
            }
            if (GUI.Button(new Rect(SW * 0.3f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, guiSkin.customStyles[19]))
            {
                AudioListener.pause = false;
                Time.timeScale = 1.0f;
                Application.LoadLevel(0);
                fpsController.enabled = true;

				isgameovers=false;

                print("menu button pressed");
            }
            // levelFailAds is re-armed only in Start, so the ad shows once per death per scene
            // load.
            if (levelFailAds) {
                AdsManagerIxledex.Instace.ShowUnityAdmobAppLovin();
                levelFailAds = false;
            }


        }


		DrawHealthBar ();

    }

    void DrawHealthBar()
    {

		if (isPause == false && playerHealth > 0) 
		{
			
			
			// The frame texture is drawn after the fill so it sits on top. The fill is offset to
			// about 0.085 SH from the top.
			GUI.DrawTexture (new Rect (SH * 0.051f, (SH * 0.065f) + (SH * 0.065f * 0.3f), newBarWidth, btnHealthHeight - (btnHealthHeight * 1.6f)), clockFG);
			GUI.DrawTexture (new Rect (btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);

		}
       
       

    }

    void DrawPauseDialog()
    {
        // These flags are set on every GUI pass while the dialog is shown. They are cleared again
        // only by resume, or in part by restart and menu.
        isGamePaused = true;
        isRedarShowing = true;
        isHideCrossOver = false;
        isReadarShow = true;
        // Slider styles take the health bar's size so sliders in this skin match it.
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;

        GUI.DrawTexture(new Rect((SW * 0.0001f), (SH * 0.0001f), SW, SH), gamePause);
        if (isPause)
        {
            if (GUI.Button(new Rect(SW * 0.64f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, guiSkin.customStyles[17]))
            {

                AudioListener.pause = false;
                // Waits one second, with timeScale already back at 1, before allowing the pause ad
                // again.
                StartCoroutine(pauseAdsLoading());

                isReadarShow = false;
                isGamePaused = false;
                isPause = false;
                Time.timeScale = 1.0f;
                isRedarShowing = false;
                fpsController.enabled = true;
                isHideCrossOver = false;
            }
        }
        if (GUI.Button(new Rect(SW * 0.2f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, guiSkin.customStyles[18]))
        {
            //This is to make sure time is set to normal before restarting.
            Time.timeScale = 1.0f;
            AudioListener.pause = false;
            StartCoroutine(Load());
            
            
            isPause = false;
            print("Restart");
            
            isHideCrossOver = false;
            fpsController.enabled = true;
            // Reloads the current scene. Start then resets the static state.
            Application.LoadLevel(Application.loadedLevel);
        }
        if (GUI.Button(new Rect(SW * 0.42f, SH * 0.65f, SH * 0.27f, SH * 0.1f), string.Empty, guiSkin.customStyles[19]))
        {
            AudioListener.pause = false;
            Time.timeScale = 1.0f;
            isGamePaused = false;
            StartCoroutine(Load());
            // Returns to the scene at build index 0.
            Application.LoadLevel(0);
            fpsController.enabled = true;
        }
        
    }
    void DrawGamePlayGUI()
    {
        // Escape also pauses. timeScale 0 freezes scaled-time motion such as the move and moveship
        // scripts.
        if (GUI.Button(new Rect(SW * 0.85f, SH * 0.02f, SW * 0.12f, SH * 0.15f), string.Empty, guiSkin.customStyles[20]) || Input.GetKeyDown(KeyCode.Escape))
        {
            print("pause ads by sam");
            Time.timeScale = 0;
            isPause = true;
            fpsController.enabled = false;
            isHideCrossOver = true;
        }

    
    }

	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0.0f);
	}



	/// <summary>
	/// Ends the damage flash 0.7 s of scaled time after it starts.
	/// </summary>
	IEnumerator dalaydamage(){
		yield return new WaitForSeconds(0.7f);
		MarineTroopHitDownToRun.attack2 = false;
	}
    /// <summary>
    /// Re-arms the pause ad so the next pause can show one again.
    /// </summary>
    IEnumerator pauseAdsLoading()
    {
        yield return new WaitForSeconds(1.0f);
        pauseAds = true;
    }

}
