/*
 * Plays the level scenes through the Play helper. Play.Start loads a scene, Play.Do feeds inputs
 * and waits ("fire", "axis", "key", "wait" seconds, "load"), and Play.Click presses an on-screen
 * button by its GUI style name. Results are read from static fields of the game scripts, from the
 * engine log through Play.Logged, and from GUI draw calls through Play.Drawn, matched against
 * strings such as "DrawTexture name (x, y, width, height)". Several tests set a static such as
 * GamePlay.playerHealth or MarineTroopHitDownToRun.attack2 directly and then wait, so the scripts
 * react to that state in the following frames.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	[Fact]
	public void TheHealthBarFollowsPlayerHealth ()
	{
		Play.Start ("S level1");
		Assert.True (Play.Drawn ("DrawTexture clockFG (37, 61, 194, "));
		// At full health, 10000 (the value a restart sets), the bar is 194 wide; at 5000 it is 97.
		// The width is therefore 194 × health / 10000.
		GamePlay.playerHealth = 5000;
		Play.Do ("wait 0.1");
		Assert.True (Play.Drawn ("DrawTexture clockFG (37, 61, 97, "));
	}

	[Fact]
	public void PauseStopsTimeDisablesThePlayerAndShowsOneAd ()
	{
		Play.Start ("S level1");
		// Counted before pausing, so the assert below requires exactly one ad for the pause.
		int ads = Play.Logged ("ad shown");
		Play.Click ("style20");
		Assert.Equal (0, Time.timeScale);
		Assert.False (Play.Find<MSPFps> ().enabled);
		// With timeScale 0 the wait still runs frames, but deltaTime is Engine.step × 0, so the
		// game stands still while the paused texture is drawn.
		Play.Do ("wait 1");
		Assert.True (Play.Drawn ("DrawTexture paused"));
		Assert.Equal (ads + 1, Play.Logged ("ad shown"));
	}

	[Fact]
	public void ResumeRestartAndMenu ()
	{
		Play.Start ("S level1");
		// Escape pauses; style17 resumes, style18 restarts and style19 goes to the menu, and each
		// leaves timeScale at 1.
		Play.Do ("key Escape", "wait 0.1");
		Play.Click ("style17");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Play.Find<MSPFps> ().enabled);
		Assert.False (GamePlay.isPause);
		Play.Do ("fire", "fire", "key Escape", "wait 0.1");
		Play.Click ("style18");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Play.Logged ("activity indicator started"));
		// Scene 3 is loaded twice, first by Play.Start and then by the restart; the restart also
		// starts the activity indicator once.
		Assert.Equal (2, Play.Logged ("scene loaded: 3 S level1"));
		Play.Do ("wait 0.1");
		Assert.False (GamePlay.isPause);
		// After the restart the zombie again needs three shots, so the two shots fired before the
		// restart did not carry over.
		Play.Do ("fire", "fire", "wait 0.5");
		Assert.Equal (0, Play.Logged ("Daying_on_back"));
		Play.Do ("fire");
		Assert.Equal (1, Play.Logged ("animation: zombie1 Daying_on_back"));
		Play.Do ("key Escape", "wait 0.1");
		Play.Click ("style19");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (2, Play.Logged ("activity indicator started"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void TheDamageFlashShowsWhileAttack2AndIsGoneAfterItsTime ()
	{
		Play.Start ("S level1");
		// Setting attack2 directly stands for a zombie hit. The flash is drawn within 0.1 s, and
		// both the flash and the flag are gone 0.8 s in.
		MarineTroopHitDownToRun.attack2 = true;
		Play.Do ("wait 0.1");
		Assert.True (Play.Drawn ("DrawTexture dmages"));
		Play.Do ("wait 0.7");
		Assert.False (MarineTroopHitDownToRun.attack2);
		Assert.False (Play.Drawn ("DrawTexture dmages"));
	}

	[Fact]
	public void GameOverSavesOnlyAHigherBestScoreShowsOneAdAndOffersRestartAndMenu ()
	{
		Play.Start ("S level1");
		// A stored best of 2 against a score of 1 stays 2. Raising the score to 3 while the
		// game-over screen is up is saved within 0.1 s, so the best score is checked again in
		// later frames, not only once. Health 0 brings the game-over screen within 0.5 s.
		PlayerPrefs.SetInt ("bestScore", 2);
		GamePlay.score = 1;
		GamePlay.playerHealth = 0;
		int ads = Play.Logged ("ad shown");
		Play.Do ("wait 0.5");
		Assert.True (Play.Drawn ("DrawTexture gameover"));
		Assert.False (Play.Find<MSPFps> ().enabled);
		Assert.Equal (2, PlayerPrefs.GetInt ("bestScore"));
		Assert.Equal (ads + 1, Play.Logged ("ad shown"));
		GamePlay.score = 3;
		Play.Do ("wait 0.1");
		Assert.Equal (3, PlayerPrefs.GetInt ("bestScore"));
		// style18 restarts with health back at 10000; on the second game over, style19 loads scene
		// 0.
		Play.Click ("style18");
		Play.Do ("wait 0.1");
		Assert.Equal (10000, GamePlay.playerHealth);
		Assert.Equal (2, Play.Logged ("scene loaded: 3 S level1"));
		GamePlay.playerHealth = 0;
		Play.Do ("wait 0.1");
		Play.Click ("style19");
		Assert.Equal (0, Application.loadedLevel);
	}
}

public class PlayerTests
{
	[Fact]
	public void TurnsByMouseXAndMovesAlongItsForward ()
	{
		Play.Start ("S level1");
		Transform player = GameObject.FindWithTag ("Player").transform;
		// Mouse X held at 1 for one second turns the player to about 90 degrees. A second of
		// walking then moves about 5 units along +x, because the turned forward (0, 0, 1) becomes
		// (1, 0, 0), so z stays near 0.
		Play.Do ("axis Mouse X 1", "wait 1", "axis Mouse X 0");
		Assert.InRange (player.eulerAngles.y, 89, 91);
		Play.Do ("axis Vertical 1", "wait 1", "axis Vertical 0");
		Assert.InRange (player.position.x, 4.9f, 5.1f);
		Assert.InRange (player.position.z, -0.1f, 0.1f);
	}

	[Fact]
	public void AShotKillsAZombieOnTheThirdHit ()
	{
		Play.Start ("S level1");
		// Two shots and half a second leave the zombie alive. The third shot plays its death
		// animation and resets both hit counters to 0.
		Play.Do ("fire", "fire", "wait 0.5");
		Assert.Equal (0, Play.Logged ("Daying_on_back"));
		Play.Do ("fire");
		Assert.Equal (1, Play.Logged ("animation: zombie1 Daying_on_back"));
		Assert.Equal (0, MSPFps.counters2);
		Assert.Equal (0, MSPFps.counters3);
	}

	[Fact]
	public void AShotAtATargetReachesItsHit ()
	{
		Play.Start ("Range");
		// The shot comes after one second of walking forward, and the target expects exactly one
		// registered hit.
		Play.Do ("axis Vertical 1", "wait 1", "axis Vertical 0", "fire");
		Assert.Equal (1, Play.Find<TargetMSP> ().hit);
	}

	[Fact]
	public void AnEmptyMagazineReloads ()
	{
		Play.Start ("S level1");
		MSPFps fps = Play.Find<MSPFps> ();
		// With 2 bullets, the first shot leaves one and no reload. The second empties the magazine
		// and plays Reload once, and by the time Play.Do returns the reload has finished and
		// refilled bullets to magazine.
		fps.bullets = 2;
		Play.Do ("fire");
		Assert.Equal (0, Play.Logged ("animation: Player Reload"));
		Play.Do ("fire");
		Assert.Equal (1, Play.Logged ("animation: Player Reload"));
		Assert.False (MSPFps.reloadanim);
		Assert.Equal (fps.magazine, fps.bullets);
	}

	[Fact]
	public void NothingHappensWhileItIsDisabled ()
	{
		Play.Start ("S level1");
		Transform player = GameObject.FindWithTag ("Player").transform;
		// With MSPFps disabled, turning, walking and firing all do nothing: yaw and z stay exactly
		// 0 and no shot is counted.
		Play.Find<MSPFps> ().enabled = false;
		Play.Do ("axis Mouse X 1", "axis Vertical 1", "fire", "wait 0.5");
		Assert.Equal (0, player.eulerAngles.y);
		Assert.Equal (0, player.position.z);
		Assert.False (MSPFps.isfire);
		Assert.Equal (0, MSPFps.counters2);
	}

	[Fact]
	public void SoundssPlaysTheReloadSound ()
	{
		Play.Start ("Range");
		// With one bullet left, the shot empties the magazine and the reload plays the clik sound
		// once, finished by the time Play.Do returns.
		Play.Find<MSPFps> ().bullets = 1;
		Play.Do ("fire");
		Assert.Equal (1, Play.Logged ("sound: clik"));
		Assert.False (MSPFps.reloadanim);
	}
}

public class ZombieTests
{
	[Fact]
	public void PatrolsWhileThePlayerIsFarAndAttacksOnceNear ()
	{
		Play.Start ("S level2");
		// While the player is far, zombie2 patrols to about z = 48 in two seconds. Seven seconds
		// of walking bring the player near, and the zombie swaps PatrolBehavior for
		// MarineTroopHitDownToRun.
		GameObject zombie = Play.Named ("zombie2");
		Play.Do ("wait 2");
		Assert.InRange (zombie.transform.position.z, 47.5f, 48.5f);
		Assert.True (zombie.GetComponent<PatrolBehavior> ().enabled);
		Assert.False (zombie.GetComponent<MarineTroopHitDownToRun> ().enabled);
		Play.Do ("axis Vertical 1", "wait 7", "axis Vertical 0");
		Assert.False (zombie.GetComponent<PatrolBehavior> ().enabled);
		Assert.True (zombie.GetComponent<MarineTroopHitDownToRun> ().enabled);
	}

	[Fact]
	public void TheNearTriggerClearsIsfireASecondAfterTheZombieComesWithinEight ()
	{
		Play.Start ("S level1");
		// isfire is still set 1.2 s after the shot and cleared by 3.7 s, which covers the zombie
		// coming within eight plus the second the name gives.
		Play.Do ("fire", "wait 1.2");
		Assert.True (MSPFps.isfire);
		Play.Do ("wait 2.5");
		Assert.False (MSPFps.isfire);
	}

	[Fact]
	public void TheAttackLowersHealthAndSetsTheFlagsThatStatusAndGamePlayClear ()
	{
		Play.Start ("S level1");
		// After 3.2 s the zombie has attacked once: health drops from 10000 to 9900, a hit of 100,
		// with ismuzzle and attack2 set and Fire_standing played once. A second later both flags
		// are clear again.
		Play.Do ("wait 3.2");
		Assert.Equal (9900, GamePlay.playerHealth);
		Assert.True (MarineTroopHitDownToRun.ismuzzle);
		Assert.True (MarineTroopHitDownToRun.attack2);
		Assert.Equal (1, Play.Logged ("animation: zombie1 Fire_standing"));
		Play.Do ("wait 1");
		Assert.False (MarineTroopHitDownToRun.ismuzzle);
		Assert.False (MarineTroopHitDownToRun.attack2);
	}

	[Fact]
	public void OnDeathTheScoreRisesTheAIStopsAndTheZombieGoes ()
	{
		Play.Start ("S level2");
		GameObject zombie = Play.Named ("zombie1");
		// The third shot kills zombie1 at once, giving score 1 and disabling all three AI
		// components. The object still exists 1.1 s later but is gone by 1.4 s, so its removal
		// falls between the two.
		Play.Do ("fire", "fire", "fire");
		Assert.Equal (1, GamePlay.score);
		Assert.False (zombie.GetComponent<PatrolBehavior> ().enabled);
		Assert.False (zombie.GetComponent<MarineTroopHitDownToRun> ().enabled);
		Assert.False (zombie.GetComponent<ActivationCodeHitDown> ().enabled);
		Play.Do ("wait 1.1");
		Assert.NotNull (Play.Named ("zombie1"));
		Play.Do ("wait 0.3");
		Assert.Null (Play.Named ("zombie1"));
	}
}

public class LevelClearTests
{
	[Fact]
	public void ClearingLevelOneUnlocksLevelTwo ()
	{
		Play.Start ("S level1");
		// Each of the two zombies takes three shots, with 1.5 s waits between; after both, the
		// level-clear screen shows and the player is disabled.
		Play.Do ("fire", "fire", "fire", "wait 1.5", "fire", "fire", "fire", "wait 1.5");
		Assert.True (Play.Drawn ("DrawTexture levelClear"));
		Assert.False (Play.Find<MSPFps> ().enabled);
		// style7 saves level1cleared as "true" and loads scene 2, the level select, which then
		// draws level two as a button.
		Play.Click ("style7");
		Assert.Equal ("true", PlayerPrefs.GetString ("level1cleared"));
		Assert.Equal (2, Application.loadedLevel);
		Play.Do ("wait 0.1");
		Assert.True (Play.Drawn ("Button style2 "));
	}

	[Fact]
	public void ClearingTheMenusLevel7StoresLevel7ClearedAndHidesItsImage ()
	{
		Play.Start ("Menu");
		Play.Do ("wait 5.1", "press MainMenu.Menu play", "press MainMenu.Menu level7", "wait 0.1");
		// These tests clear a level by deactivating zombieCollection instead of fighting; the
		// menu's level7 button leads into that level.
		Play.Named ("zombieCollection").SetActive (false);
		Play.Do ("wait 0.1");
		Play.Click ("style7");
		Assert.Equal ("true", PlayerPrefs.GetString ("level7cleared"));
		Play.Do ("load 0", "wait 0.1");
		// Level images are indexed from zero, so level 7's image at index 6 is hidden while level
		// 8's at index 7 stays shown.
		Assert.False (Play.Find<MainMenu> ().levelImages [6].activeSelf);
		Assert.True (Play.Find<MainMenu> ().levelImages [7].activeSelf);
	}

	[Fact]
	public void RetryReloadsTheSceneAndMenuLoadsSceneZero ()
	{
		Play.Start ("S level3");
		// S level3 is scene 5. style5 reloads it, and the reloaded level shows no level-clear
		// screen until zombieCollection is deactivated again.
		Play.Named ("zombieCollection").SetActive (false);
		Play.Do ("wait 0.1");
		Play.Click ("style5");
		Assert.Equal (2, Play.Logged ("scene loaded: 5 S level3"));
		Play.Do ("wait 0.1");
		Assert.False (Play.Drawn ("DrawTexture levelClear"));
		Play.Named ("zombieCollection").SetActive (false);
		Play.Do ("wait 0.1");
		Play.Click ("style6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PlayerFire9OffersOnlyTheMenuAndShowsAnAd ()
	{
		Play.Start ("S level9");
		int ads = Play.Logged ("ad shown");
		Play.Named ("zombieCollection").SetActive (false);
		Play.Do ("wait 0.5");
		Assert.Equal (ads + 1, Play.Logged ("ad shown"));
		// S level9 shows one ad when cleared and offers only style6, drawing neither style5 nor
		// style7.
		Assert.False (Play.Drawn ("Button style5 ") || Play.Drawn ("Button style7 "));
		Play.Click ("style6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void PlayerFire12And14HideUnityaddsAtTheStart ()
	{
		Play.Start ("S level12");
		// unityadds starts hidden in S level12, and again after loading S level14.
		Assert.False (Play.Named ("unityadds").activeSelf);
		Play.Do ("load S level14", "wait 0.1");
		Assert.False (Play.Named ("unityadds").activeSelf);
	}
}
