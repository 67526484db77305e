/*
 * Shows the splash for two seconds, then loads scene 1 through a coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class Splash : MonoBehaviour {


	void Start () {

		StartCoroutine (Basla ());
	}

	IEnumerator Basla(){
		
		yield return new WaitForSeconds (2);

		SceneManager.LoadScene (1);
		
	}
}
