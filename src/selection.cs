/*
 * Sets up the selection scene. Start shows a top banner and preloads ads. When
 * GameManager.Instance.unlock is true, it also enables the meva button, hides the lock sprite and
 * fades meva in over one second. meva and chocolate store 2 or 1 in
 * GameManager.Instance.Selection, then load the next scene by build index.
 */
using UnityEngine;
using DG.Tweening;
using Tapdaq;

public class selection : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        AdManager.RequestBanner (TDMBannerSize.Standard);
        AdManager.ShowBanner (TDBannerPosition.Top);        

        AdManager.LoadInterstitial("iads");
        AdManager.LoadVideo("vads");

        if (GameManager.Instance.unlock)
		{
			GameObject.Find ("meva").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("lock").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("meva").GetComponent<SpriteRenderer>().DOFade(1,1f);
		}
	}
	void meva()
	{
		GameManager.Instance.Selection = 2;
		Application.LoadLevel (Application.loadedLevel + 1);
        AdManager.ShowInterstitial("iads");
    }
	void chocolate()
	{
		GameManager.Instance.Selection = 1;
		Application.LoadLevel (Application.loadedLevel + 1);
        AdManager.ShowInterstitial("iads");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
