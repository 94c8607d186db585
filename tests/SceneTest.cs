/*
 * Builds the test scenes. Each test resets the host and sends console output into log, so tests
 * can assert on printed calls. It also uses the invariant culture, so numbers such as "1,500"
 * format the same everywhere. Stage wires a script before activating it, and Host.Frame and Play
 * then advance time in 0.05 s steps.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected StringWriter log = new StringWriter ();
	protected GameObject dog;
	protected Collider dogBody;

	/// <summary>
	/// xUnit creates a new instance for every test, so this reset and redirect run before each one.
	/// </summary>
	protected SceneTest ()
	{
		Host.Reset ();
		Console.SetOut (log);
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	protected Collider Dog ()
	{
		dog = Animated ("Dog");
		dog.tag = "Player";
		dog.animation ["Howl"].length = 2f;
		dog.animation ["Sniff"].length = 1.5f;
		dogBody = O ("Dog body").AddComponent<Collider> ();
		dogBody.transform.parent = dog.transform;
		return dogBody;
	}

	protected static GameObject O (string name = "o")
	{
		return new GameObject (name);
	}

	protected static GameObject Animated (string name = "o")
	{
		return O (name).AddComponent<Animation> ().gameObject;
	}

	protected static GameObject Walker (float speed)
	{
		GameObject walker = Animated ("Suspect");
		hoMove mover = walker.AddComponent<hoMove> ();
		mover.speed = speed;
		mover.waypoints = new Vector3[] { new Vector3 (0, 0, 100) };
		return walker;
	}

	protected static Collider Stranger ()
	{
		return O ("Stranger").AddComponent<Collider> ();
	}

	/// <summary>
	/// The holder stays inactive while scene fills in the script's fields, so the script is only
	/// activated with its references set.
	/// </summary>
	protected static T Stage<T> (Action<T> scene) where T : MonoBehaviour, new()
	{
		GameObject holder = O (typeof(T).Name);
		holder.SetActive (false);
		holder.AddComponent<SphereCollider> ();
		T script = holder.AddComponent<T> ();
		scene (script);
		holder.SetActive (true);
		return script;
	}

	protected static void Play (float seconds)
	{
		// Time is rounded up to whole frames: Play(0.12f) runs frames at 0, 0.05 and 0.1, so 0.15
		// s pass.
		for (int frame = 0; frame * 0.05f < seconds; frame++) {
			Host.Frame (0.05f);
		}
	}
}

/// <summary>
/// StageComplete tags this receiver "Bus", and the tests read reset to see that ResetValues ran.
/// </summary>
public class BusReceiver : MonoBehaviour
{
	public bool reset;

	void ResetValues ()
	{
		reset = true;
	}
}
