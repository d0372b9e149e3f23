/*
 * Controls one gameplay scene. Start shows a bottom banner and preloads an interstitial and a
 * video ad. The handlers pause, resume, restart or leave the scene, each paired with an ad call.
 * The coroutines e1 and e2 run two staged steps: each disables its own button, collider and
 * sprite, shows an in-between sprite for one second, then shows the result sprite and plays the
 * flower particle.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using Tapdaq;

public class scene1 : MonoBehaviour {

	public GameObject Panel;
	// Use this for initialization
	void Start () {
        AdManager.RequestBanner(TDMBannerSize.Standard);
        AdManager.ShowBanner(TDBannerPosition.Bottom);

        AdManager.LoadInterstitial("iads");
        AdManager.LoadVideo("vads");
    }

	void Next()
	{
		// Invoke reaches Next1 by name after 0.3 seconds.
		Invoke ("Next1",0.3f);
	}
	void Next1()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void Pause()
	{
		Panel.SetActive (true);	
        AdManager.HideBanner();
        AdManager.ShowVideo("vads");
    }
	public void home()
	{
		// Scene indices here are fixed: home loads index 0 and restart loads index 1, whichever
		// scene is current.
		Application.LoadLevel (0);
        AdManager.ShowVideo("vads");
    }
	public void restart()
	{
		Application.LoadLevel (1);
        AdManager.ShowInterstitial("iads");
    }

	public void resume()
	{
		Panel.SetActive (false);
        AdManager.RequestBanner(TDMBannerSize.Standard);
        AdManager.ShowBanner(TDBannerPosition.Top);
    }
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator e1()
	{
		GameObject.Find ("e1").GetComponent<tk2dButton> ().enabled = false;		
		GameObject.Find ("e1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("e1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("eggb").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("eggb").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("ee1").GetComponent<SpriteRenderer> ().enabled = true;
		// Adding Drag and enabling e2's button here makes e2 usable once e1 finishes.
		GameObject.Find ("e2").AddComponent<Drag>();
		GameObject.Find ("e2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator e2()
	{
		GameObject.Find ("e2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("e2").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("e2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("eggb1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("eggb1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("ee2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("flower_partical").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		// One-second waits space out the particle, DOTween id 15 and the hiding of the hand.
		DOTween.Play ("15");
		yield return new WaitForSeconds (1f);
		GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled = false;
	}
}
