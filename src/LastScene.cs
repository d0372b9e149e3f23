/*
 * Plays the ending sequence: it opens a panel, then reveals three stars and a caption in timed
 * steps with a hit particle. Next it makes the Decorates object, carried over from the previous
 * scene, draggable through EatScript and slides it into view. The button methods either hide the
 * panel to eat, or destroy the carried objects and return to the home scene with an ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LastScene : MonoBehaviour {
    public GameObject panel;
    IEnumerator Start()
    {
        panel.SetActive(true);
        // The caption appears 1.3 seconds after start (0.1 + 0.3 + 0.3 + 0.6), and Decorates
        // starts moving at 2.3 seconds.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("1star").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("2star").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("1star1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.6f);
        GameObject.Find("Text").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Decorates").AddComponent<EatScript>();
        iTween.MoveTo(GameObject.Find("Decorates"), iTween.Hash("x", 0f, "y", 1.5f, "z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("Decorates").GetComponent<BoxCollider>().size = new Vector3(4.6f, 9f, 0f);
    }
    void  home()
    {
        GameManager.Instance.unlock = true;
        // Decorates was kept alive across the scene load by DontDestroyOnLoad, so it has to be
        // destroyed before going home or it would stay in the loaded scene.
        Destroy(GameObject.Find("Decorates"));
        Destroy(GameObject.Find("tk2dCamera"));
        Application.LoadLevel(0);
        Tapdaq.AdManager.ShowVideo("vads");
    }

    public void  eat()
    {
        panel.SetActive(false);
        GameObject.Find("DepthMask").GetComponent<MeshRenderer>().enabled = true;
    }
    public void home2()
    {
        GameManager.Instance.unlock = true;
        Destroy(GameObject.Find("Decorates"));
        Destroy(GameObject.Find("tk2dCamera"));
        Application.LoadLevel(0);
        Tapdaq.AdManager.ShowInterstitial("iads");
    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.donut.farm.master.dash");
    }
    void Update () {
	
	}
}
