/*
 * Maps device tilt to Steer.wheelAngle each frame; x of 1 gives -500.
 */
using UnityEngine;

public class Tilt : MonoBehaviour {


	void Update () {
		Steer.wheelAngle = -Input.acceleration.x *500;
	}

}
