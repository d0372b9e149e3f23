/*
 * Watches four objects named donut, donut1, donut2 and donut3 enter this trigger, fixes each at a
 * set local spot, and opens the next step once all four have arrived. Each entry runs as a
 * coroutine. It sets its flag, hides the hand sprite, removes the object's Drag component and
 * collider, tweens the object into place over one second, and plays the flower particle. Update
 * polls the flags. When all four are set, it turns b2 back to zero rotation, slides cover down,
 * shows hand2, enables b1's button and disables the oil collider.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class oilcollider : MonoBehaviour
{

	/// <summary>
	/// Static flags are shared; Start clears them when the scene loads, so a partial set does not
	/// carry over, and Update clears them once all four are true.
	/// </summary>
	static bool donut=false;
	static bool donut1=false;
	static bool donut2=false;
	static bool donut3=false;
	// Use this for initialization
	void Start ()
	{
		donut = false;
		donut1 = false;
		donut2 = false;
		donut3 = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flags are cleared first so this block runs on a single frame.
		if (donut && donut1 && donut2 && donut3) {
			Debug.Log ("manmymnany");
			donut = false;
			donut1 = false;
			donut2 = false;
			donut3 = false;
			// This RotateTo has no islocal entry, unlike the MoveTo calls. It runs over the same
			// one second as the move of cover to local (-0.02, -2.71).
			iTween.RotateTo (GameObject.Find ("b2"), iTween.Hash ("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("cover"), iTween.Hash ("x", -0.02f, "y", -2.71f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("b1").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("oil").GetComponent<BoxCollider> ().enabled = false;
		}
	}
	IEnumerator OnTriggerEnter (Collider col)
	{
		// Names are matched exactly, so any other object entering does nothing.
		if (col.gameObject.name == "donut") {
			donut = true;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			// The spots form a two-by-two grid: x is -1 or 1 and y is -3.52 or -2.32, so donut
			// sits at (-1, -3.52) and donut3 at (1, -2.32).
			iTween.MoveTo (GameObject.Find ("donut"), iTween.Hash ("x", -1.0f, "y", -3.52f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut1") {
			donut1 = true;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut1").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut1"), iTween.Hash ("x", 1.0f, "y", -3.52f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut2") {
			donut2 = true;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut2").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut2"), iTween.Hash ("x", -1.0f, "y", -2.32f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut3") {
			donut3 = true;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut3").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut3"), iTween.Hash ("x", 1.0f, "y", -2.32f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		
	}
}
