/*
 * Runs a timed sprite cycle when the scene starts, then loads the next scene by build index. Start
 * is a coroutine that lights the sprites named 1, 2 and 3 one at a time, hides all three together,
 * and repeats. There are four lighting passes and three hides, so all three are lit when the load
 * is issued. Each step looks the objects up by name, so the scene needs all three objects, each
 * with a SpriteRenderer.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class loading : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		// Each sprite step waits 0.5 seconds; the whole sequence takes 7 seconds before the load.
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		// Hiding all three at once ends a pass, and the following wait keeps the empty state on
		// screen for half a second.
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
		// Loads the build index one above the current one, for example 3 from 2, right after
		// sprite 3 lights, with no wait between.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
