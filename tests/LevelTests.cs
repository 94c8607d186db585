/*
 * Checks the level scripts that run the cut scenes and hand-overs. Each fact stages a script with
 * plain objects, enters its trigger or sends its animation events, then steps time and checks
 * which cameras, panels, animations and movers are on. Times are read off the Play lengths, so
 * each assertion sits just before or just after a scripted delay.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void HideClueSniffsThenShowsTheSecondSuspectAndTheClueOnce ()
	{
		GameObject clue = O (), cluePointer = O (), runnerPointer = O (), clueText = O (), suspect2 = O (), buttons = O (), sounds = O ();
		Dog ();
		HideClue hide = Stage<HideClue> (s => {
			s.clue = clue; s.cluePointer = cluePointer; s.runnerPointer = runnerPointer; s.clueText = clueText;
			s.suspect2 = suspect2; s.player = dog; s.buttons = buttons; s.sounds = sounds; });
		Play (0.1f);
		Assert.False (suspect2.activeSelf);
		// The dog entering hides the buttons, plays Sniff and turns the sounds on at once.
		Host.Enter (hide.gameObject.collider, dogBody);
		Assert.False (buttons.activeSelf);
		Assert.True (dog.animation.IsPlaying ("Sniff"));
		Assert.True (sounds.activeSelf);
		// By 1.6 s the sniff is over: the sounds are off, the second suspect and the clue text are
		// shown, and idle is playing.
		Play (1.6f);
		Assert.False (sounds.activeSelf);
		Assert.True (suspect2.activeSelf);
		Assert.True (clueText.activeSelf);
		Assert.True (dog.animation.IsPlaying ("idle"));
		// 2 s later the clue text goes, the buttons return and the pointer moves from the clue to
		// the runner.
		Play (2f);
		Assert.False (clueText.activeSelf);
		Assert.True (buttons.activeSelf);
		Assert.False (clue.activeSelf);
		Assert.False (cluePointer.activeSelf);
		Assert.True (runnerPointer.activeSelf);
		// A second entry changes nothing, so the clue plays once.
		Host.Enter (hide.gameObject.collider, dogBody);
		Assert.True (buttons.activeSelf);
		Assert.False (sounds.activeSelf);
	}

	[Fact]
	public void Level1GameplayShowsTheRunnerForThreeAndAHalfSecondsOnTheDogsEntry ()
	{
		GameObject runner = Animated (), runnerCam = O (), caughtCam = O (), canVas = O (), buttons = O (), boost = O ();
		Dog ();
		boost.SetActive (false);
		Level1Gameplay gameplay = Stage<Level1Gameplay> (s => {
			s.runner = runner; s.runnerCam = runnerCam; s.caughtCam = caughtCam; s.canVas = canVas; s.buttons = buttons; s.canVasboost = boost; });
		Play (0.1f);
		Assert.True (runner.animation.IsPlaying ("backpack idle"));
		Assert.False (runnerCam.activeSelf);
		Assert.False (caughtCam.activeSelf);
		// A collider other than the dog's leaves the runner camera off.
		Host.Enter (gameplay.gameObject.collider, Stranger ());
		Assert.False (runnerCam.activeSelf);
		Assert.True (canVas.activeSelf);
		Host.Enter (gameplay.gameObject.collider, dogBody);
		Assert.True (runnerCam.activeSelf);
		Assert.False (canVas.activeSelf);
		Assert.False (buttons.activeSelf);
		// 3.6 s covers the 3.5 s runner shot, after which the HUD and boost return and the trigger
		// collider is disabled.
		Play (3.6f);
		Assert.False (runnerCam.activeSelf);
		Assert.True (canVas.activeSelf);
		Assert.True (buttons.activeSelf);
		Assert.True (boost.activeSelf);
		Assert.False (gameplay.gameObject.collider.enabled);
	}

	[Fact]
	public void Level1StartingShowsTheObjectiveUntilOk ()
	{
		GameObject canVas = O (), buttons = O (), mainCam = O (), objective = O (), boost = O ();
		canVas.SetActive (false);
		mainCam.SetActive (false);
		objective.SetActive (false);
		Level1Starting starting = Stage<Level1Starting> (s => {
			s.canVas = canVas; s.buttons = buttons; s.MainCam = mainCam; s.objectiveCanvas = objective; s.boost = boost; });
		Play (0.1f);
		Assert.True (objective.activeSelf);
		Assert.False (boost.activeSelf);
		starting.ok ();
		Assert.False (objective.activeSelf);
		Assert.True (canVas.activeSelf && mainCam.activeSelf && buttons.activeSelf && boost.activeSelf);
	}

	[Fact]
	public void Level2StartingSwapsTheFirstSuspectForSuspect3OnOk ()
	{
		GameObject canVas = O (), buttons = O (), mainCam = O (), objective = O (), boost = O (), suspect = O (), suspect3 = O ();
		suspect3.SetActive (false);
		Level2Starting starting = Stage<Level2Starting> (s => {
			s.canVas = canVas; s.buttons = buttons; s.MainCam = mainCam; s.objectiveCanvas = objective; s.boost = boost;
			s.suspect = suspect; s.suspect3 = suspect3; });
		Play (0.1f);
		Assert.False (boost.activeSelf);
		// OK hides the first suspect and shows suspect3 as well as the controls.
		starting.ok ();
		Assert.False (objective.activeSelf);
		Assert.True (boost.activeSelf);
		Assert.False (suspect.activeSelf);
		Assert.True (suspect3.activeSelf);
	}

	[Fact]
	public void Level2GamePlayRunsTheRunnerCutSceneOnce ()
	{
		GameObject suspect = Walker (5f), runnerCam = O (), mainCam = O (), canVas = O (), buttons = O ();
		Dog ();
		runnerCam.SetActive (false);
		Level2GamePlay gameplay = Stage<Level2GamePlay> (s => {
			s.suspect = suspect; s.runnerCam = runnerCam; s.mainCam = mainCam; s.canVas = canVas; s.buTTons = buttons; });
		// A second in, the suspect idles and has not moved.
		Play (1f);
		Assert.True (suspect.animation.IsPlaying ("female idle"));
		Assert.Equal (0f, suspect.transform.position.z);
		Host.Enter (gameplay.GetComponent<SphereCollider> (), dogBody);
		Assert.True (runnerCam.activeSelf);
		Assert.False (mainCam.activeSelf || canVas.activeSelf || buttons.activeSelf);
		Assert.True (suspect.animation.IsPlaying ("female run"));
		// The trigger collider is disabled on entry, so the cut scene runs once.
		Assert.False (gameplay.GetComponent<SphereCollider> ().enabled);
		// By 3.1 s the suspect is past z = 10 and the main view is back.
		Play (3.1f);
		Assert.True (suspect.transform.position.z > 10f);
		Assert.False (runnerCam.activeSelf);
		Assert.True (mainCam.activeSelf && canVas.activeSelf && buttons.activeSelf);
	}

	[Fact]
	public void Level2StartFiresThenTheSuspectRunsAndDoneAnimatingHandsOverNextFrame ()
	{
		GameObject suspect = Walker (5f), canVas = O (), buttons = O (), mainCam = O (), dummyCam = O (), fire = O ();
		suspect.AddComponent<LODGroup> ();
		// Gun Fire is 1 s long here, so the fire is off again by 1.1 s.
		suspect.animation ["Gun Fire"].length = 1f;
		dummyCam.SetActive (false);
		Level2Start start = Stage<Level2Start> (s => {
			s.suspect = suspect; s.canVas = canVas; s.buttons = buttons; s.mainCam = mainCam; s.dummyCam = dummyCam; s.fireParticle = fire; });
		Play (0.1f);
		Assert.False (canVas.activeSelf || buttons.activeSelf || mainCam.activeSelf || fire.activeSelf);
		Assert.True (dummyCam.activeSelf);
		Host.Enter (start.gameObject.collider, Stranger ());
		Assert.True (suspect.animation.IsPlaying ("Gun Fire"));
		Assert.True (fire.activeSelf);
		Play (1.1f);
		Assert.False (fire.activeSelf);
		// After 4.6 s in all, the suspect runs with its mover at speed 12.
		Play (3.5f);
		Assert.True (suspect.animation.IsPlaying ("female run"));
		Assert.Equal (12f, suspect.GetComponent<hoMove> ().speed);
		// The doneAnimating event leaves the dummy camera on during the call; the hand-over shows
		// only after the next frame.
		start.gameObject.SendMessage ("doneAnimating");
		Assert.True (dummyCam.activeSelf);
		Host.Frame (0.05f);
		Assert.True (canVas.activeSelf && buttons.activeSelf && mainCam.activeSelf);
		Assert.False (dummyCam.activeSelf);
		Assert.False (suspect.GetComponent<LODGroup> ().enabled);
	}

	[Fact]
	public void Level3StartBarksThenTheSuspectRunsAndControlsComeAfterFiveSeconds ()
	{
		GameObject pause = O (), boost = O (), buttons = O (), dummyCam = O (), mainCam = O (), suspect = Animated (), bark = O ();
		bark.SetActive (false);
		Level3Start start = Stage<Level3Start> (s => {
			s.pauseObject = pause; s.boostObject = boost; s.buttonsObject = buttons; s.dummyCam = dummyCam;
			s.MainCam = mainCam; s.suspect = suspect; s.policeBark = bark; });
		Play (0.1f);
		Assert.False (pause.activeSelf || boost.activeSelf || buttons.activeSelf || mainCam.activeSelf);
		Host.Enter (start.gameObject.collider, Stranger ());
		Assert.True (bark.activeSelf);
		// At 4.9 s the suspect already runs but the dummy camera still holds; 0.2 s later, past 5
		// s, the controls come.
		Play (4.9f);
		Assert.True (suspect.animation.IsPlaying ("backpack run"));
		Assert.True (dummyCam.activeSelf);
		Play (0.2f);
		Assert.False (dummyCam.activeSelf);
		Assert.True (mainCam.activeSelf && pause.activeSelf && boost.activeSelf && buttons.activeSelf);
	}

	[Fact]
	public void Level4StartHoldsTheIntroUntilItsAnimationEvents ()
	{
		GameObject dummyCam = O (), mainCam = O (), buttons = O (), pause = O (), boost = O (), siren = O (), suspect = Walker (5f);
		GameObject[] others = { Walker (5f), Walker (5f), Walker (5f) };
		GameObject[] police = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			police [i] = O ();
		}
		Dog ();
		Level4Start start = Stage<Level4Start> (s => {
			s.dummyCam = dummyCam; s.mainCam = mainCam; s.buttons = buttons; s.pause = pause; s.boost = boost; s.player = dog;
			s.policeSiren = siren; s.mainSuspect = suspect; s.others = others; s.policeMen = police; });
		// Checked with no Play yet: the intro has already hidden the siren, dog, police and HUD
		// and stopped the movers.
		Assert.False (siren.activeSelf || dog.activeSelf || police [7].activeSelf || mainCam.activeSelf || buttons.activeSelf);
		Assert.False (suspect.GetComponent<hoMove> ().enabled || others [2].GetComponent<hoMove> ().enabled);
		Assert.True (others [0].animation.IsPlaying ("idle"));
		Assert.True (suspect.animation.IsPlaying ("backpack idle"));
		Play (1f);
		// The movers stay off, so a second of play leaves the suspect at z = 0 until
		// doneAnimatingHalf.
		Assert.Equal (0f, suspect.transform.position.z);
		start.gameObject.SendMessage ("doneAnimatingHalf");
		Assert.True (others [1].animation.IsPlaying ("run"));
		Assert.True (suspect.animation.IsPlaying ("backpack run"));
		// Buttons turned on by hand go off again within the second, so the script keeps the HUD
		// hidden during the intro.
		buttons.SetActive (true);
		Play (1f);
		Assert.False (buttons.activeSelf);
		Assert.True (suspect.transform.position.z > 4f && others [2].transform.position.z > 4f);
		start.gameObject.SendMessage ("spwanPoliceSound");
		Assert.True (siren.activeSelf);
		// doneAnimatingFull hands over within 0.1 s: the dummy camera goes off, the HUD, the dog
		// and all eight police come on, and the others idle again.
		start.gameObject.SendMessage ("doneAnimatingFull");
		Play (0.1f);
		Assert.False (dummyCam.activeSelf);
		Assert.True (mainCam.activeSelf && buttons.activeSelf && pause.activeSelf && boost.activeSelf);
		Assert.True (dog.activeSelf && police [0].activeSelf && police [7].activeSelf);
		Assert.True (others [0].animation.IsPlaying ("idle"));
	}
}
