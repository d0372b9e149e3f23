/*
 * Watches four objects named donut, donut1, donut2 and donut3 enter this trigger, fixes each at a
 * set local spot, and fires completion effects once all four have arrived. OnTriggerEnter runs as
 * a coroutine: it sets the matching flag, hides both hand sprites, and removes the Drag component
 * and the object's collider. It then tweens the object into place over one second and plays the
 * flower particle. Update polls the flags each frame and, with all four set, plays the comp_part
 * particle and DOTween id 88.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class objectcollider : MonoBehaviour {

	/// <summary>
	/// Flags are static and shared by all instances; Start clears them when the scene loads, and
	/// Update after all four are set.
	/// </summary>
	static bool donut=false;
	static bool donut1=false;
	static bool donut2=false;
	static bool donut3=false;
	// Use this for initialization
	void Start () {
		donut = false;
		donut1 = false;
		donut2 = false;
		donut3 = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flags are cleared before the effects so this block fires on one frame instead of
		// restarting the particle every frame.
		if (donut && donut1 && donut2 && donut3) {
			Debug.Log ("manmymnany");
			donut = false;
			donut1 = false;
			donut2 = false;
			donut3 = false;
			GameObject.Find ("comp_part").GetComponent<ParticleSystem> ().Play ();
			DOTween.Play ("88");
		}
		}
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "donut") {
			donut=true;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag> ());
			// With its collider off, the object cannot enter again and rerun this branch.
			GameObject.Find ("donut").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			// Spots are local: donut goes to (1.24, 3.82), donut1 to (1.87, 3.28), donut2 to
			// (1.24, 2.74) and donut3 to (1.86, 2.19).
			iTween.MoveTo (GameObject.Find ("donut"), iTween.Hash ("x",1.24f,"y",3.82f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The flag is set before this wait, so Update can fire completion while the last
			// object is still moving.
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut1") {
			donut1=true;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut1").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut1"), iTween.Hash ("x",1.87f,"y",3.28f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut2") {
			donut2=true;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut2").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut2"), iTween.Hash ("x",1.24f,"y",2.74f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}
		if (col.gameObject.name == "donut3") {
			donut3=true;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (col.gameObject.GetComponent<Drag> ());
			GameObject.Find ("donut3").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("donut3"), iTween.Hash ("x",1.86f,"y",2.19f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		}

	}
}
