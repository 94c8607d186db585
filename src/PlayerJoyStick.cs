/*
 * Holds only the player's speed, which BoostUp sets: 6 while boosting, 4.5 after.
 */
using UnityEngine;

public class PlayerJoyStick : MonoBehaviour {

	public float playerSpeed;
}
