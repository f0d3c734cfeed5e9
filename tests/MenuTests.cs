/*
 * Drives the menu scenes, MainMenu, mymenu and the GUI-drawn menus, through the Play helper. It
 * checks panels, saved preferences, the audio volume, opened addresses, quitting and the scene
 * Application.loadedLevel names. MainMenu's panels are reached as children of the MainMenu object
 * by index. Scripted buttons are pressed by name with "press", while drawn buttons are clicked by
 * style name. Preferences set before an action show how the menus read saved state: a cleared
 * level unlocks a level or hides its image, and a saved sound choice survives a reload.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	/// <summary>
	/// As the tests below use them, child 0 is the loading panel, 1 the main panel, 2 the level
	/// panel and 3 the quit panel.
	/// </summary>
	static GameObject Panel (int index)
	{
		return Play.Named ("MainMenu").transform.GetChild (index).gameObject;
	}

	[Fact]
	public void LoadingGivesWayToTheMainPanelAfterFiveSeconds ()
	{
		Play.Start ("Menu");
		// The switch from the loading panel to the main panel lies between 4.8 s and 5.1 s,
		// matching the five seconds in the name.
		Play.Do ("wait 4.8");
		Assert.True (Panel (0).activeSelf);
		Assert.False (Panel (1).activeSelf);
		Play.Do ("wait 0.3");
		Assert.False (Panel (0).activeSelf);
		Assert.True (Panel (1).activeSelf);
	}

	[Fact]
	public void PlayAndBackSwitchPanelsAndALevelButtonLoadsItsScene ()
	{
		Play.Start ("Menu");
		Play.Do ("wait 5.1", "press MainMenu.Menu play");
		Assert.False (Panel (1).activeSelf);
		Assert.True (Panel (2).activeSelf);
		Play.Do ("press MainMenu.Menu back");
		Assert.True (Panel (1).activeSelf);
		Assert.False (Panel (2).activeSelf);
		Play.Do ("press MainMenu.Menu play", "press MainMenu.Menu Level2");
		Assert.Equal ("S level2", Engine.scenes [Application.loadedLevel]);
		// The four presses (play, back, play and Level2) each log one click.
		Assert.Equal (4, Play.Logged ("sound: click"));
	}

	[Fact]
	public void SoundButtonsSetTheVolumeAndSwapTheIcons ()
	{
		Play.Start ("Menu");
		MainMenu menu = Play.Find<MainMenu> ();
		// Once soundon mutes, exactly one muted click is logged across the two presses and the
		// icons swap. soundoff restores the sound, so the last sound line is an unmuted click.
		Play.Do ("press MainMenu.Menu soundon", "press MainMenu.Menu play");
		Assert.Equal (1, Play.Logged ("sound: click (muted)"));
		Assert.False (menu.soundOn.activeSelf);
		Assert.True (menu.soundOff.activeSelf);
		Play.Do ("press MainMenu.Menu soundoff", "press MainMenu.Menu back");
		Assert.Equal ("sound: click", Engine.log.FindLast (line => line.StartsWith ("sound")));
		Assert.True (menu.soundOn.activeSelf);
		Assert.False (menu.soundOff.activeSelf);
	}

	[Fact]
	public void EscapeOpensTheQuitPanelNoClosesItYesQuits ()
	{
		Play.Start ("Menu");
		Play.Do ("key Escape");
		Assert.True (Panel (3).activeSelf);
		Play.Do ("press MainMenu.Menu no");
		Assert.False (Panel (3).activeSelf);
		Assert.False (Engine.quit);
		Play.Do ("press MainMenu.Menu yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MoreOpensTheStoreAndASavedClearHidesItsLevelImage ()
	{
		Play.Start ("Menu");
		PlayerPrefs.SetString ("level3cleared", "true");
		// level3cleared is set after the scene started. Even so, level 3's image at index 2 is
		// hidden by the time the press returns, while level 2's at index 1 stays shown.
		Play.Do ("press MainMenu.Menu more");
		Assert.Equal (1, Play.Logged ("open URL: https://play.google.com/store/apps/developer?id=Example+Developer"));
		MainMenu menu = Play.Find<MainMenu> ();
		Assert.False (menu.levelImages [2].activeSelf);
		Assert.True (menu.levelImages [1].activeSelf);
	}

	[Fact]
	public void TheAdManagerShowsAnAdAndATopBannerAtTheStart ()
	{
		Play.Start ("Menu");
		// After 0.1 s the ad manager has shown one Unity Ads video and one AdMob banner at the
		// top.
		Play.Do ("wait 0.1");
		Assert.Equal (1, Play.Logged ("ad shown: Unity Ads video UnityId"));
		Assert.Equal (1, Play.Logged ("ad shown: AdMob banner BannerId 320x50 Top"));
	}
}

public class MyMenuTests
{
	[Fact]
	public void TheFirstStartSavesTrueAndASavedFalseStays ()
	{
		Play.Start ("mymenu");
		// A first start stores "True" for both keys. A stored "False" for MusicOn is kept across a
		// reload and sets the volume to 0.
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		PlayerPrefs.SetString ("MusicOn", "False");
		Play.Do ("load mymenu", "wait 0.1");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void SoundsButtonsSaveMusicOnAndTheVolumeFollows ()
	{
		Play.Start ("mymenu");
		mymenu menu = Play.Find<mymenu> ();
		// The soundson and soundsoff buttons write MusicOn and set AudioListener.volume to 0 or 1,
		// and musicOffs is shown while the sound is off.
		Play.Do ("press mymenu.soundson");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (0, AudioListener.volume);
		Assert.True (menu.musicOffs.activeSelf);
		Play.Do ("press mymenu.soundsoff");
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal (1, AudioListener.volume);
		Assert.False (menu.musicOffs.activeSelf);
	}

	[Fact]
	public void MusicButtonsSaveSoundOnAndSwapItsIcons ()
	{
		Play.Start ("mymenu");
		mymenu menu = Play.Find<mymenu> ();
		// The musicson and musicoff buttons write SoundOn and swap soundsOn with soundsOff.
		Play.Do ("press mymenu.musicson");
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		Assert.False (menu.soundsOn.activeSelf);
		Assert.True (menu.soundsOff.activeSelf);
		Play.Do ("press mymenu.musicoff");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.True (menu.soundsOn.activeSelf);
		Assert.False (menu.soundsOff.activeSelf);
	}

	[Fact]
	public void EscapeShowsTheQuitDialogNoHidesItYesQuits ()
	{
		Play.Start ("mymenu");
		mymenu menu = Play.Find<mymenu> ();
		// Escape shows quitimg, yes and no together; nobtn hides all three, and yesbtn quits.
		Play.Do ("key Escape");
		Assert.True (menu.quitimg.activeSelf && menu.yes.activeSelf && menu.no.activeSelf);
		Play.Do ("press mymenu.nobtn");
		Assert.False (menu.quitimg.activeSelf || menu.yes.activeSelf || menu.no.activeSelf);
		Assert.False (Engine.quit);
		Play.Do ("press mymenu.yesbtn");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MessageAndStoreButtons ()
	{
		Play.Start ("mymenu");
		mymenu menu = Play.Find<mymenu> ();
		Play.Do ("press mymenu.msgpopup");
		Assert.True (menu.msgs.activeSelf && menu.closes.activeSelf);
		Play.Do ("press mymenu.close");
		Assert.False (menu.msgs.activeSelf || menu.closes.activeSelf);
		// rateus and moregames each open one store address, and playgame loads scene 1.
		Play.Do ("press mymenu.rateus", "press mymenu.moregames");
		Assert.Equal (1, Play.Logged ("open URL: https://play.google.com/store/apps/details?id=com.example.app"));
		Assert.Equal (1, Play.Logged ("open URL: https://play.google.com/store/apps/developer?id=Example+Studio"));
		Play.Do ("press mymenu.playgame");
		Assert.Equal (1, Application.loadedLevel);
	}
}

public class DrawnMenuTests
{
	[Fact]
	public void MainmenuiAndMenuPlayLoadSceneOne ()
	{
		Play.Start ("mainmenui");
		// style4 in mainmenui and the PLAY button of menu both load scene 1.
		Play.Click ("style4");
		Assert.Equal (1, Application.loadedLevel);
		Play.Do ("load menu", "wait 0.1");
		Play.Click ("PLAY");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MannPlayLoadsTheLevelSelectAndItsStoreButtonsOpenAddresses ()
	{
		Play.Start ("Start");
		// In Start, style8 and style9 each open one store address and style7 loads scene 2; all
		// three clicks play the click sound.
		Play.Click ("style8");
		Play.Click ("style9");
		Assert.Equal (1, Play.Logged ("open URL: https://play.google.com/store/apps/dev?id=0000000000000000000"));
		Assert.Equal (1, Play.Logged ("open URL: https://play.google.com/store/apps/dev?id=com.example.action"));
		Play.Click ("style7");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (3, Play.Logged ("sound: click"));
	}

	[Fact]
	public void MenustartLoadsSceneOneAfterFiveSeconds ()
	{
		Play.Start ("menustart");
		// menustart stays on its own scene at 4.8 s and has loaded scene 1 by 5.1 s.
		Play.Do ("wait 4.8");
		Assert.Equal ("menustart", Engine.scenes [Application.loadedLevel]);
		Play.Do ("wait 0.3");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void GgQuitDialog ()
	{
		Play.Start ("gg");
		Assert.False (Play.Drawn ("DrawTexture quit"));
		// The quit texture is drawn only after Escape; style8 hides it and style7 quits.
		Play.Do ("key Escape");
		Assert.True (Play.Drawn ("DrawTexture quit"));
		Play.Click ("style8");
		Play.Do ("wait 0.1");
		Assert.False (Play.Drawn ("DrawTexture quit"));
		Play.Do ("key Escape");
		Play.Click ("style7");
		Assert.True (Engine.quit);
	}
}

public class SelectLevelTests
{
	[Fact]
	public void LevelOneIsAButtonAndALockedLevelTakesNoClick ()
	{
		Play.Start ("Levels");
		Assert.True (Play.Drawn ("Button style1 "));
		// The locked level-2 tile is drawn at x 371, y 173, 128 by 126. A click at its centre (371
		// + 64 = 435, 173 + 63 = 236) leaves the scene at 2.
		Assert.True (Play.Drawn ("DrawTexture level2Locked (371, 173, 128, 126)"));
		Play.Do ("click 435 236");
		Assert.Equal (2, Application.loadedLevel);
		Play.Click ("style1");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void AClearedLevelUnlocksTheNextWhichLoadsItsScene ()
	{
		Play.Start ("Levels");
		// With level4cleared saved, level 5 is unlocked as style5 and loads scene 7, its level
		// number plus 2, as with S level1 at 3 and S level3 at 5. Level 2 stays locked because
		// level 1 is not cleared.
		PlayerPrefs.SetString ("level4cleared", "true");
		Play.Do ("wait 0.1");
		Assert.False (Play.Drawn ("Button style2 "));
		Play.Click ("style5");
		Assert.Equal (7, Application.loadedLevel);
		Assert.Equal (1, Play.Logged ("sound: click"));
	}

	[Fact]
	public void EscapeLoadsTheMainMenu ()
	{
		Play.Start ("Levels");
		// Escape in the level select loads scene 0.
		Play.Do ("key Escape");
		Assert.Equal (0, Application.loadedLevel);
	}
}
