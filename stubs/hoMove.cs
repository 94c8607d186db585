// Stand-in for the path mover (hoMove) of the Simple Waypoint System asset: it walks the waypoints
// that a scene gives it, at speed units per second of game time, until Stop().
using System;
using UnityEngine;

public class hoMove : MonoBehaviour {

	public float speed;
	public Vector3[] waypoints = new Vector3[0];
	int next;
	bool stopped;

	void Update () {
		if (stopped || next >= waypoints.Length) {
			return;
		}
		Vector3 from = transform.position;
		Vector3 to = waypoints [next];
		float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z;
		float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
		float step = speed * Time.deltaTime;
		if (step >= distance) {
			transform.position = to;
			next++;
		} else {
			transform.position = new Vector3 (from.x + dx / distance * step, from.y + dy / distance * step, from.z + dz / distance * step);
		}
	}

	public void Stop () {
		stopped = true;
	}
}
