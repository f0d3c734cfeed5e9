/*
 * Plays the range, guns and first-level scenes through Play's text commands and checks the scene
 * scripts by their effect on transforms, active flags and fields. Each test calls Play.Start
 * first, so statics and saved prefs from earlier tests are cleared.
 */
using UnityEngine;
using Xunit;

public class RangeTests
{
	[Fact]
	public void TheStandFacesThePlayerOnTheGroundPlane ()
	{
		Play.Start ("Range");
		// The player is raised to y 5 so that an x angle of zero shows the stand ignores height.
		GameObject.FindWithTag ("Player").transform.position = new Vector3 (12, 5, 12);
		Play.Do ("wait 0.1");
		Vector3 angles = Play.Named ("TargetSocle").transform.eulerAngles;
		Assert.Equal (0, angles.x);
		Assert.InRange (angles.y, 89.9f, 90.1f);
	}

	[Fact]
	public void TheTargetRisesNearFallsAfterFiveHitsAndResetsFarOff ()
	{
		Play.Start ("Range");
		Transform target = Play.Named ("TargetMSP").transform;
		// Near 270 the target lies flat; near 0 it stands, and the check takes both sides of the
		// 0/360 wrap.
		Assert.InRange (target.eulerAngles.x, 269, 271);
		Play.Do ("axis Vertical 1", "wait 1", "axis Vertical 0", "wait 0.5");
		Assert.True (target.eulerAngles.x < 1 || target.eulerAngles.x > 359);
		// Five hits leave it standing; the sixth knocks it down.
		Play.Do ("fire", "fire", "fire", "fire", "fire", "wait 0.5");
		Assert.True (target.eulerAngles.x < 1 || target.eulerAngles.x > 359);
		Play.Do ("fire", "wait 0.5");
		Assert.InRange (target.eulerAngles.x, 269, 271);
		Play.Do ("axis Vertical -1", "wait 1", "axis Vertical 0");
		Assert.Equal (0, Play.Find<TargetMSP> ().hit);
	}

	[Fact]
	public void IsntanteplayerPutsACopyOfItsTemplateAtTheCube ()
	{
		Play.Start ("Range");
		GameObject copy = Play.Named ("players(Clone)");
		// NotSame shows the scene object is a new instance, not the template field itself.
		Assert.NotSame (Play.Find<isntanteplayer> ().players, copy);
		Assert.Equal (new Vector3 (5, 0, 5), copy.transform.position);
		Assert.InRange (copy.transform.eulerAngles.y, 44.9f, 45.1f);
	}
}

public class GunsTests
{
	static void Only (GameObject shown)
	{
		guns g = Play.Find<guns> ();
		// Exactly one gun may be active, the one passed in.
		foreach (GameObject gun in new GameObject[] { g.m4, g.mp5, g.ak47, g.pistol })
			Assert.Equal (gun == shown, gun.activeSelf);
	}

	[Fact]
	public void TheM4AtTheStartAndEachButtonShowsItsGunAlone ()
	{
		Play.Start ("guns");
		guns g = Play.Find<guns> ();
		Only (g.m4);
		Play.Click ("MP5");
		Only (g.mp5);
		Play.Click ("AK47");
		Only (g.ak47);
		Play.Click ("PISTOL");
		Only (g.pistol);
		Play.Click ("M4");
		Only (g.m4);
	}
}

public class MotionTests
{
	[Fact]
	public void PropsMoveAsWrittenAndStandStillWhilePaused ()
	{
		Play.Start ("S level1");
		Transform heli = Play.Named ("heli").transform, ship = Play.Named ("ship").transform, fan = Play.Named ("fan").transform;
		float heliY = heli.eulerAngles.y, shipX = ship.position.x, fanY = fan.eulerAngles.y;
		Play.Do ("wait 1");
		// One second of play gives per-second rates: about 3 degrees, -150 units and 50 degrees.
		Assert.InRange (heli.eulerAngles.y - heliY, 2.9f, 3.1f);
		Assert.InRange (ship.position.x - shipX, -151, -149);
		Assert.InRange (fan.eulerAngles.y - fanY, 49, 51);
		// Escape pauses, so the same second must leave every value unchanged.
		Play.Do ("key Escape");
		heliY = heli.eulerAngles.y;
		shipX = ship.position.x;
		fanY = fan.eulerAngles.y;
		Play.Do ("wait 1");
		Assert.Equal (heliY, heli.eulerAngles.y);
		Assert.Equal (shipX, ship.position.x);
		Assert.Equal (fanY, fan.eulerAngles.y);
	}
}
