/*
 * Counts how often the objects named roll and cut enter this trigger, and moves a staged sprite
 * and tween sequence forward at set counts. The two static counters are shared by every instance
 * and zeroed in Start. Start then waits two seconds before showing the hand sprite and playing
 * DOTween id 1. Roll entries swap the sprites named 1 to 4 as the count passes thresholds, and the
 * twelfth entry locks roll and moves both roll and cut into place. Cut entries one to four each
 * slide cut to a new spot.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class donutcollider : MonoBehaviour {

	static int count;
	static int counter;
	// Use this for initialization
	IEnumerator Start () 
	{
		counter = 0;
		count = 0;
		yield return new WaitForSeconds (2);
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		DOTween.Play ("1");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs as a coroutine, so its waits delay only the rest of this entry, while later entries
	/// start their own runs.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "roll") {
			counter++;
			if (counter == 1) {
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			}
			// The thresholds overlap, so later entries rerun earlier blocks: at counter 8 this
			// block hides 1 and shows 2, then the next block hides 2 and shows 3, leaving only 3
			// visible.
			if (counter > 3) {
				GameObject.Find ("1").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (counter > 7) {
				GameObject.Find ("2").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (counter > 11) {
				Destroy (col.gameObject.GetComponent<Drag> ());
				// Disabling roll's collider keeps further roll entries from reaching this block.
				GameObject.Find ("roll").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("3").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("4").GetComponent<SpriteRenderer> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("roll"), iTween.Hash ("x",0.0f,"y",8.0f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("cut"), iTween.Hash ("x",0.0f,"y",3.8f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (2f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		if (col.gameObject.name == "cut") {
			count++;
			// Each cut step disables the collider during its one-second move and re-enables it,
			// with the tk2dButton, afterwards. The four target spots are local (0.74, 0.52),
			// (-0.54, 0.52), (0.71, -0.57) and (-0.54, -0.57). Counts above 4 match no branch.
			if (count == 1) {
				Destroy (col.gameObject.GetComponent<Drag> ());
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("cut"), iTween.Hash ("x",0.74f,"y",0.52f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("cut").GetComponent<tk2dButton> ().enabled = true;
			}
			if (count == 2) {
				Destroy (col.gameObject.GetComponent<Drag> ());
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("cut"), iTween.Hash ("x",-0.54f,"y",0.52f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("cut").GetComponent<tk2dButton> ().enabled = true;
			}
			if (count == 3) {
				Destroy (col.gameObject.GetComponent<Drag> ());
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("cut"), iTween.Hash ("x",0.71f,"y",-0.57f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("cut").GetComponent<tk2dButton> ().enabled = true;
			}
			if (count == 4) {
				Destroy (col.gameObject.GetComponent<Drag> ());
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("cut"), iTween.Hash ("x",-0.54f,"y",-0.57f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("cut").GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}
}
