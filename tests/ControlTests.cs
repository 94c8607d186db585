/*
 * Checks the control and HUD scripts: the boost meter and its speed changes, the canvas swap
 * animation, the button and steering swap, the bus leaving the road and the typed label. Each fact
 * stages its objects, runs 0.05 s frames and checks state, so rates follow from frame counts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : SceneTest
{
	Image meter;
	Button booster;
	PlayerJoyStick joyStick;
	GameObject bark;

	BoostUp StageBoost ()
	{
		Dog ();
		meter = O ().AddComponent<Image> ();
		booster = O ().AddComponent<Button> ();
		joyStick = O ().AddComponent<PlayerJoyStick> ();
		bark = O ();
		bark.SetActive (false);
		BoostUp boost = Stage<BoostUp> (s => {
			s.boost = meter; s.booster = booster.gameObject; s.joyStick = joyStick.gameObject; s.playerObject = dog; s.dogBarkSound = bark; });
		// One frame, so Start runs before the test presses anything.
		Host.Frame (0.05f);
		return boost;
	}

	[Fact]
	public void BoostUpDrainsWhileHeldRefillsWhenReleasedAndBarks ()
	{
		BoostUp boost = StageBoost ();
		boost.nos ();
		for (int i = 0; i < 10; i++) {
			Host.Frame (0.05f);
		}
		// 10 frames are 0.5 s held; going from 1 to 0.9 means a drain of 0.2 a second, with speed
		// 6 and the run animations at double rate.
		Assert.Equal (0.9f, meter.fillAmount, 3);
		Assert.Equal (6f, joyStick.playerSpeed);
		Assert.Equal (2f, dog.animation ["run"].speed);
		Assert.Equal (2f, dog.animation ["walk2"].speed);
		boost.nos2 ();
		Host.Frame (0.05f);
		// One 0.05 s frame after release adds 0.001, a refill of 0.02 a second.
		Assert.Equal (0.901f, meter.fillAmount, 3);
		Assert.Equal (4.5f, joyStick.playerSpeed);
		Assert.Equal (1f, dog.animation ["Run 2"].speed);
		Assert.Equal (1f, dog.animation ["walk"].speed);
		// The bark object comes on within 25 s of play and is off again a second later.
		Play (25f);
		Assert.True (bark.activeSelf);
		Play (1f);
		Assert.False (bark.activeSelf);
	}

	[Fact]
	public void BoostUpLetsGoAtEmptyAndDisablesTheButtonUntilFull ()
	{
		BoostUp boost = StageBoost ();
		boost.nos ();
		// 101 frames are 5.05 s: at 0.2 a second the full meter empties at 5 s, and the extra
		// frame makes sure it has reached 0.
		for (int i = 0; i < 101; i++) {
			Host.Frame (0.05f);
		}
		Assert.Equal (0f, meter.fillAmount);
		Assert.False (boost.nosPressed);
		Assert.False (booster.interactable);
		// Pressing at empty does not engage the boost; the meter keeps refilling.
		boost.nos ();
		Host.Frame (0.05f);
		Assert.False (boost.nosPressed);
		Assert.Equal (0.001f, meter.fillAmount, 4);
		// 1000 frames are 50 s, enough at 0.02 a second to refill from 0.001 to 1, after which the
		// button works again.
		for (int i = 0; i < 1000; i++) {
			Host.Frame (0.05f);
		}
		Assert.Equal (1f, meter.fillAmount);
		Assert.True (booster.interactable);
	}

	[Fact]
	public void CanvasAnimationSwapsInAndOutAndResetsOnEnableUnlessTutorial4 ()
	{
		GameObject comeOut = O (), comeIn = O ();
		CanvasAnimation canvas = Stage<CanvasAnimation> (s => {
			s.gameObject.AddComponent<Animator> (); s.comeOut = comeOut; s.comeIn = comeIn; });
		Animator animator = canvas.GetComponent<Animator> ();
		Assert.True (animator.GetBool ("out"));
		Assert.True (comeIn.activeSelf);
		Assert.False (comeOut.activeSelf);
		canvas.playAnimationIn ();
		Assert.True (animator.GetBool ("in"));
		Assert.False (animator.GetBool ("out"));
		Assert.True (comeOut.activeSelf);
		Assert.False (comeIn.activeSelf);
		// Switching off and on sends OnEnable again, which puts the animator back to out.
		canvas.gameObject.SetActive (false);
		canvas.gameObject.SetActive (true);
		Assert.True (animator.GetBool ("out"));
		canvas.playAnimationIn ();
		// With Tutorial at 4, the re-enable keeps the in state.
		PlayerPrefs.SetInt ("Tutorial", 4);
		canvas.gameObject.SetActive (false);
		canvas.gameObject.SetActive (true);
		Assert.True (animator.GetBool ("in"));
		Assert.True (comeOut.activeSelf);
	}

	[Fact]
	public void ControlShiftScriptSwapsButtonsAndSteering ()
	{
		GameObject buttons = O (), steering = O ();
		Sprite buttonsSprite = new Sprite (), steeringSprite = new Sprite ();
		Button button = O ().AddComponent<Button> ();
		button.gameObject.AddComponent<Image> ();
		ControlShiftScript shift = Stage<ControlShiftScript> (s => {
			s.Buttons = buttons; s.Steering = steering; s.sbuttons = buttonsSprite; s.ssteering = steeringSprite; s.sbutton = button; });
		Host.Frame (0.05f);
		Assert.False (buttons.activeSelf);
		// Each shift swaps which panel is shown and puts the matching sprite on the button's
		// image.
		shift.shift ();
		Assert.True (buttons.activeSelf);
		Assert.False (steering.activeSelf);
		Assert.Same (buttonsSprite, button.image.overrideSprite);
		shift.shift ();
		Assert.False (buttons.activeSelf);
		Assert.True (steering.activeSelf);
		Assert.Same (steeringSprite, button.image.overrideSprite);
	}

	GameObject dialog, control;
	Collider road;

	DestroyOnDrop StageBus ()
	{
		dialog = O ();
		dialog.SetActive (false);
		control = O ();
		road = O ("Road").AddComponent<Collider> ();
		DestroyOnDrop drop = Stage<DestroyOnDrop> (s => {
			s.gameObject.name = "Bus";
			s.gameObject.AddComponent<Rigidbody> ();
			s.gameOverDialog = dialog; s.Control = new GameObject[] { control }; });
		Host.Frame (0.05f);
		return drop;
	}

	[Fact]
	public void DestroyOnDropEndsTheGameAfterTwoAndAHalfSecondsOffTheRoad ()
	{
		DestroyOnDrop drop = StageBus ();
		// Leaving the road sends OnTriggerExit to the bus's scripts with the road collider.
		Host.Exit (drop.gameObject.collider, road);
		Play (2.4f);
		Assert.False (dialog.activeSelf);
		// 2.4 s is too early and 2.7 s is past the 2.5 s limit.
		Play (0.3f);
		Assert.True (dialog.activeSelf);
		Assert.False (control.activeSelf);
		Assert.True (drop.GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void DestroyOnDropBackOnTheRoadInTimeCancelsTheGameOver ()
	{
		DestroyOnDrop drop = StageBus ();
		Host.Exit (drop.gameObject.collider, road);
		Play (2f);
		// Back on the road at 2 s, before the limit.
		Host.Enter (drop.gameObject.collider, road);
		Play (3f);
		Assert.False (dialog.activeSelf);
		Assert.True (control.activeSelf);
		Assert.False (drop.GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void TextAnimationTypesTheLabelAgainACharacterAtATime ()
	{
		Text label = O ().AddComponent<Text> ();
		label.text = "Go!";
		TextAnimation typing = Stage<TextAnimation> (s => {
			s.gameObject.AddComponent<AudioSource> (); s.MyText = label; });
		Host.Frame (0.05f);
		Assert.Equal ("G", label.text);
		Assert.Equal (0.1f, typing.audio.volume);
		Host.Frame (0.05f);
		Assert.Equal ("G", label.text);
		// A new letter comes every second 0.05 s frame, that is every 0.1 s.
		Host.Frame (0.05f);
		Assert.Equal ("Go", label.text);
		Play (0.1f);
		Assert.Equal ("Go!", label.text);
	}
}
