using UnityEngine;

public class Ok : MonoBehaviour {

	GameObject finish;
	// Use this for initialization
	void Start () {

		finish = GameObject.Find ("finish");

		// Only parking runs keep this pointer; free and traffic modes hide it.
		if (Menu.free == true || Menu.traffic == true) {
			gameObject.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update () {

		if (finish != null) {
			transform.LookAt (finish.transform);
		}
	
	}
}
