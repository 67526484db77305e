/*
 * Spins its object about its own Y axis at ratationSpeed degrees per second, scaled by
 * Time.deltaTime.
 */
using UnityEngine;

public class GarageRotator : MonoBehaviour {

	private Transform owner;
	private Vector3 rotationDir = Vector3.zero;
	public float ratationSpeed = 5;
	public void Start () {
		owner = this.transform;
	}

	public void Update () {	
		autoRotate();
	}

	private void autoRotate(){

		rotationDir = new Vector3 (0f, Time.deltaTime * ratationSpeed, 0f);
	    owner.Rotate(rotationDir,Space.Self);
	}
}
