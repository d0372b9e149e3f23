/*
 * Runs the cutting step. Each call to cutting advances a static counter that picks the next of
 * four stages, and each stage rotates the cutter, plays a flower particle and reveals one more
 * donut sprite. The first three stages move the cutter back up, make it draggable and show a hint
 * hand. The fourth sends it further up, plays the completion particle and starts the tween with id
 * 88. The other methods handle the banner, the pause panel and scene loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene2 : MonoBehaviour {
    public GameObject Panel;
    static int count;
	// Use this for initialization
	void Start () {
        // count is static, so without this reset it would carry over between loads of this scene
        // instead of restarting at stage one.
        count = 0;
        Tapdaq.AdManager.RequestBanner(Tapdaq.TDMBannerSize.TDMBannerSmart);
        Tapdaq.AdManager.ShowBanner(Tapdaq.TDBannerPosition.TDBannerPositionTop);
	}

    void Next()
    {
        // Next1 is looked up by its string name, so renaming it breaks the delayed load.
        Invoke("Next1", 0.3f);
    }
    void Next1()
    {
        // Loads the next build index, so the build order sets the order of the steps.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void Pause()
    {
        Panel.SetActive(true);
        // The banner is hidden while paused and is requested again in resume.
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
        // Restart loads build index 1 rather than the current index.
        Application.LoadLevel(1);
        Tapdaq.AdManager.ShowInterstitial("iads");
    }
    public void resume()
    {
        Panel.SetActive(false);
        Tapdaq.AdManager.RequestBanner(Tapdaq.TDMBannerSize.TDMBannerSmart);
        Tapdaq.AdManager.ShowBanner(Tapdaq.TDBannerPosition.TDBannerPositionTop);
    }

    void Update()
    {
    }

    IEnumerator cutting()
    {
        // The counter is incremented before the checks, so the first call runs stage one; calls
        // after the fourth match no branch and do nothing.
        count++;
        if (count == 1)
        {
           GameObject.Find("cut").GetComponent<tk2dButton>().enabled = false;
           iTween.RotateTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 0f, "z", 200f, "time", 1f));
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            GameObject.Find("donut2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 3.8f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            // Drag requires a BoxCollider, so adding it also adds one if none exists. After each
            // drag the cutter snaps back to where the press began.
            GameObject.Find("cut").AddComponent<Drag>();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (count == 2)
        {
            GameObject.Find("cut").GetComponent<tk2dButton>().enabled = false;
            iTween.RotateTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            GameObject.Find("donut").GetComponent<SpriteRenderer>().enabled=true;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 3.8f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("cut").AddComponent<Drag>();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (count == 3)
        {
            GameObject.Find("cut").GetComponent<tk2dButton>().enabled = false;
            iTween.RotateTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 0f, "z", 200f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            GameObject.Find("donut1").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 3.8f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("cut").AddComponent<Drag>();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
        }
        if (count == 4)
        {
            GameObject.Find("cut").GetComponent<tk2dButton>().enabled = false;
            iTween.RotateTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            GameObject.Find("donut3").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            // The last stage moves the cutter to a local y of 8 instead of 3.8 and does not add
            // Drag.
            iTween.MoveTo(GameObject.Find("cut"), iTween.Hash("x", 0f, "y", 8f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("comp_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            DG.Tweening.DOTween.Play("88");

        }
    }
}
