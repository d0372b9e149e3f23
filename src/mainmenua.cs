/*
 * Runs the main menu. Awake shows the noticeboard or enables the Play button, depending on a
 * stored preference. Start moves Left and Right into place, shows the two logo sprites after that
 * one-second move, and sets up Tapdaq ads. The remaining methods are button handlers that change
 * scene, open outside pages, swap the on and off objects, and show or hide the exit panel.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using Tapdaq;

public class mainmenua : MonoBehaviour {

	public GameObject panel;
	public GameObject on;
	public GameObject off;
	public GameObject noticeboard;

	// Use this for initialization
	void Awake () {
        // GetInt returns 0 for a key that was never saved, so on first run the noticeboard shows
        // and Play's tk2dButton is left as the scene set it.
        if (PlayerPrefs.GetInt("notice") == 0)
        {
            noticeboard.SetActive(true);
        }
        else
        {
            noticeboard.SetActive(false);
            GameObject.Find("Play").GetComponent<tk2dButton> ().enabled = true;
        }
	}
	IEnumerator Start () {
        GameObject.Find("tk2dCamera").GetComponent<AudioListener>().enabled = true;
		iTween.MoveTo (GameObject.Find("Left"),iTween.Hash ("x",-2.5f,"y",2.92f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("Right"),iTween.Hash ("x",2.51f,"y",2.95f,"z",0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("lllooo").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Logo").GetComponent<SpriteRenderer> ().enabled = true;

        AdManager.RequestBanner(TDMBannerSize.Standard);
        AdManager.ShowBanner(TDBannerPosition.Top);

        AdManager.LoadInterstitial("iads");
        AdManager.LoadVideo("vads");
    }

	void Next()
	{
		// Invoke calls Next1 by name 0.3 seconds later, so the name string must match the method.
		Invoke ("Next1",0.3f);
	}
	void Next1()
	{
		DontDestroyOnLoad (GameObject.Find ("tk2dCamera"));
		DontDestroyOnLoad (GameObject.Find ("off"));
        AdManager.HideBanner();
		Application.LoadLevel (Application.loadedLevel + 1);
        AdManager.ShowInterstitial("iads");
    }
	void rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.donut.farm.master.dash");
	}
	void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	void Exit()
	{
		panel.SetActive (true);
	}
	public void Son()
	{
		on.SetActive (false);
		off.SetActive (true);
	}
	public void Soff()
	{
		on.SetActive (true);
		off.SetActive (false);
        AdManager.ShowInterstitial("iads");
    }
	public void resume()
	{
		panel.SetActive (false);
	}
	public void quit()
	{
        AdManager.ShowVideo("vads");
		Application.Quit ();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
