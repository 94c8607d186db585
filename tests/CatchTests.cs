/*
 * Checks the three catch scripts in scenes of plain objects. The dog enters the trigger, then time
 * is stepped and the controls, cameras, animations, complete panel and the next level's
 * PlayerPrefs unlock are checked. StageScene builds the common cast and AssertCaught the shared
 * catch timeline, and each fact adds its own checks.
 */
using UnityEngine;
using Xunit;

public class CatchTests : SceneTest
{
	GameObject suspect, controls, canVas, complete, fail, boost, caughtCam, mainCam, howl;

	/// <summary>
	/// Loading first drops the objects from before, so only this cast is in the scene; howl starts
	/// off so that turning it on shows.
	/// </summary>
	void StageScene (string level)
	{
		Application.LoadLevel (level);
		Dog ();
		suspect = Walker (4f);
		controls = O ();
		canVas = O ();
		complete = O ();
		fail = O ();
		boost = O ();
		caughtCam = O ();
		mainCam = O ();
		howl = O ();
		howl.SetActive (false);
	}

	Collider StageCatch (string level)
	{
		StageScene (level);
		CatchTheBadGuy catcher = Stage<CatchTheBadGuy> (s => {
			s.player = dog; s.controls = controls; s.canVas = canVas; s.canVasComplete = complete; s.canvasfalse = fail;
			s.canVasboost = boost; s.suspect = suspect; s.caughtCam = caughtCam; s.mainCam = mainCam; s.dogHowl = howl; });
		// A second of play before the catch lets the suspect move, so AssertCaught can require it
		// to have stopped beyond z = 4.
		Play (1f);
		return catcher.gameObject.collider;
	}

	/// <summary>
	/// After the enter, 0.4 s pass to the down animation, then a further second for suspect and dog
	/// to stop at the same z with the howl on, then completeAfter more; 2.2 gives the panel by 3.6
	/// s.
	/// </summary>
	void AssertCaught (string suspectTrip, string suspectDown, float completeAfter)
	{
		Assert.False (controls.activeSelf);
		Assert.False (canVas.activeSelf);
		Assert.True (dog.animation.IsPlaying ("Claw"));
		Assert.True (suspect.animation.IsPlaying (suspectTrip));
		Assert.True (caughtCam.activeSelf);
		Assert.False (mainCam.activeSelf);
		Play (0.4f);
		Assert.True (suspect.animation.IsPlaying (suspectDown));
		float stoppedAt = suspect.transform.position.z;
		Play (1f);
		Assert.True (stoppedAt > 4f);
		Assert.Equal (stoppedAt, suspect.transform.position.z);
		Assert.Equal (stoppedAt, dog.transform.position.z);
		Assert.True (dog.animation.IsPlaying ("Howl"));
		Assert.True (howl.activeSelf);
		Assert.False (complete.activeSelf);
		Play (completeAfter);
		Assert.True (complete.activeSelf);
	}

	[Fact]
	public void CatchTheBadGuyCatchesTheSuspectAndUnlocksTheNextLevel ()
	{
		Host.Enter (StageCatch ("Level 1"), dogBody);
		AssertCaught ("trip", "stay down", 2.2f);
		Assert.False (boost.activeSelf);
		Assert.False (fail.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("Level_2_Unlocked"));
	}

	[Fact]
	public void CatchTheBadGuyEndsPlayUncaughtAtTheEnderAndIgnoresOtherColliders ()
	{
		Collider trigger = StageCatch ("Level 1");
		// An untagged collider changes nothing; only one tagged ender stops play, with no complete
		// panel and no unlock.
		Host.Enter (trigger, Stranger ());
		Assert.True (controls.activeSelf);
		Collider ender = Stranger ();
		ender.gameObject.tag = "ender";
		Host.Enter (trigger, ender);
		Assert.False (controls.activeSelf);
		Assert.False (canVas.activeSelf);
		Assert.False (mainCam.activeSelf);
		Play (5f);
		Assert.False (complete.activeSelf);
		// GetString gives an empty string for a key that was never set.
		Assert.Equal ("", PlayerPrefs.GetString ("Level_2_Unlocked"));
	}

	Collider StageCatch2 (string level)
	{
		StageScene (level);
		CatchTheBadGuy2 catcher = Stage<CatchTheBadGuy2> (s => {
			s.player = dog; s.controls = controls; s.canVas = canVas; s.canVasComplete = complete;
			s.canVasboost = boost; s.suspect = suspect; s.caughtCam = caughtCam; s.mainCam = mainCam; s.dogHowl = howl; });
		Play (1f);
		return catcher.gameObject.collider;
	}

	[Fact]
	public void CatchTheBadGuy2CatchesTheBackpackSuspectAndUnlocksTheNextLevel ()
	{
		Host.Enter (StageCatch2 ("level 3"), dogBody);
		AssertCaught ("Backpack Trip", "Backpack Stay Down", 2.2f);
		Assert.False (boost.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("Level_4_Unlocked"));
	}

	[Fact]
	public void CatchTheBadGuy2HidesTheDogSenseInLevel6 ()
	{
		Collider trigger = StageCatch2 ("level 6");
		GameObject sense = O ("Dog sense");
		Host.Enter (trigger, dogBody);
		// 4 s is past the 3.6 s catch timeline, so the panel is up and the sense is hidden.
		Play (4f);
		Assert.True (complete.activeSelf);
		Assert.False (sense.activeSelf);
	}

	[Fact]
	public void Level2TakeDownCatchesTheSuspectAndUnlocksLevel3 ()
	{
		StageScene ("Level 2");
		GameObject pause = O ();
		Level2TakeDown takeDown = Stage<Level2TakeDown> (s => {
			s.player = dog; s.suspect = suspect; s.runnerCam = caughtCam; s.canVas = canVas; s.buTTon = controls;
			s.objectiveComplete = complete; s.objectivefail = fail; s.pauseButton = pause; s.mainCam = mainCam; s.dogHowl = howl; });
		// Switched off after staging, so the panel turning on at the end comes from the take-down.
		complete.SetActive (false);
		Play (1f);
		Assert.False (caughtCam.activeSelf);
		Host.Enter (takeDown.gameObject.collider, dogBody);
		// A shorter wait of 1.2 s, so this panel is up by 2.6 s.
		AssertCaught ("trip", "stay down", 1.2f);
		Assert.False (pause.activeSelf);
		Assert.False (fail.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("Level_3_Unlocked"));
	}
}
