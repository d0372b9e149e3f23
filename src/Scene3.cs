/*
 * Runs the frying step in two coroutines. open turns knob b2, slides the cover and starts the
 * tween with id 1. on turns knob b1 and plays the oil sound while four baked sprites fade in, then
 * makes the four donuts draggable toward the plate and starts tween 2. Hint hands are shown and
 * hidden along the way. The pause, resume and navigation methods match the other step scenes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Scene3 : MonoBehaviour {
    public GameObject Panel;
    // Use this for initialization
     IEnumerator Start ()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
    }

    void Next()
    {
        Invoke("Next1", 0.3f);
    }
    void Next1()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void Pause()
    {
        Panel.SetActive(true);
        Tapdaq.AdManager.HideBanner();
        Tapdaq.AdManager.ShowVideo("vads");
    }
    public void home()
    {
        Application.LoadLevel(0);
        Tapdaq.AdManager.ShowVideo("vads");
    }
    public void restart()
    {
        Application.LoadLevel(1);
        Tapdaq.AdManager.ShowInterstitial("iads");
    }
    public void resume()
    {
        Panel.SetActive(false);
        Tapdaq.AdManager.RequestBanner(Tapdaq.TDMBannerSize.TDMBannerSmart);
        Tapdaq.AdManager.ShowBanner(Tapdaq.TDBannerPosition.TDBannerPositionTop);
    }
    IEnumerator open()
    {
        // The oil collider is enabled only once open runs, so mouse events on it are ignored
        // before that.
        GameObject.Find("oil").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("b2").GetComponent<tk2dButton>().enabled = false;
         GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("b2"), iTween.Hash("x", 0f,"y",0f,"z",200f,"time",1f,"easetype",iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // open and on both move the cover to the same local point (-0.02, -5.16).
        iTween.MoveTo(GameObject.Find("cover"), iTween.Hash("x", -0.02f, "y", -5.16f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
       GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
        DG.Tweening.DOTween.Play("1");
    }
    IEnumerator on()
    {
          GameObject.Find("b1").GetComponent<tk2dButton>().enabled = false;
         GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
         iTween.RotateTo(GameObject.Find("b1"), iTween.Hash("x", 0f, "y", 0f, "z", 200f, "time", 1f, "easetype", iTween.EaseType.linear));
         // Timeline from the call: the sound starts at 1 s, the sprites fade in over 1 s from 5 s,
         // the sound stops at 8 s, the knob turns back at 9 s, the cover moves at 10 s, the donuts
         // become draggable at 11 s, and the last hint and tween 2 start at 12 s.
         yield return new WaitForSeconds(1f);
         GameObject.Find("oil").GetComponent<AudioSource>().Play();
         yield return new WaitForSeconds(4f);
         // DOFade(1, 1f) takes each sprite's alpha to fully opaque over one second.
         GameObject.Find("baked").GetComponent<SpriteRenderer>().DOFade(1, 1f);
         GameObject.Find("baked1").GetComponent<SpriteRenderer>().DOFade(1, 1f);
         GameObject.Find("baked2").GetComponent<SpriteRenderer>().DOFade(1, 1f);
         GameObject.Find("baked3").GetComponent<SpriteRenderer>().DOFade(1, 1f);
         yield return new WaitForSeconds(3f);
         GameObject.Find("oil").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(1f);
         iTween.RotateTo(GameObject.Find("b1"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
         yield return new WaitForSeconds(1f);
         iTween.MoveTo(GameObject.Find("cover"), iTween.Hash("x", -0.02f, "y", -5.16f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
         yield return new WaitForSeconds(1f);
         GameObject.Find("donut").AddComponent<Drag>();
         GameObject.Find("donut1").AddComponent<Drag>();
         GameObject.Find("donut2").AddComponent<Drag>();
         GameObject.Find("donut3").AddComponent<Drag>();
         // Drag requires a BoxCollider, so one already exists; enabling it is what lets each donut
         // receive mouse events.
         GameObject.Find("donut").GetComponent<BoxCollider>().enabled = true;
         GameObject.Find("donut1").GetComponent<BoxCollider>().enabled = true;
         GameObject.Find("donut2").GetComponent<BoxCollider>().enabled = true;
         GameObject.Find("donut3").GetComponent<BoxCollider>().enabled = true;
         // The object named "GameObject" is the plate; its objectcollider takes the dropped donuts.
         GameObject.Find("GameObject").GetComponent<BoxCollider>().enabled = true;
         yield return new WaitForSeconds(1f);
         GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
         DG.Tweening.DOTween.Play("2");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
