/*
 * Runs the decorating step. Four panel methods each show one topping panel at a time, and the
 * base, chocolate, layer and meva methods set a flag and reveal the chosen sprite. Update checks
 * the flags every frame against GameManager.Instance.Selection to decide when the decoration is
 * complete, and shows P2 for the other topping. Next keeps the Decorates object alive into the
 * next scene, where the ending uses it. Banner, interstitial and video ads are loaded at start and
 * shown around pauses and scene changes.
 */
using UnityEngine;

public class Scene4 : MonoBehaviour {
    public GameObject panel;
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject P1;
    public GameObject P2;
    public bool achoco = false;
    public bool alayer = false;
    public bool ameva = false;
    public bool adonut = false;
    
    // Use this for initialization
    void Start () {
		Tapdaq.AdManager.RequestBanner(Tapdaq.TDMBannerSize.TDMBannerSmart);
        Tapdaq.AdManager.ShowBanner(Tapdaq.TDBannerPosition.TDBannerPositionTop);
        // Loading the interstitial and the video here lets Next, Pause, home and restart show them
        // later in this scene.
        Tapdaq.AdManager.LoadInterstitial("iads");
        Tapdaq.AdManager.LoadVideo("vads");
	}
    void Next()
    {
        Invoke("Next1", 0.3f);
        Tapdaq.AdManager.HideBanner();
        // The interstitial is shown at once, while the load waits 0.3 seconds through Invoke.
        Tapdaq.AdManager.ShowInterstitial("iads");
    }

    void Next1()
    {
        GameManager.Instance.unlock = true;
        // DontDestroyOnLoad keeps Decorates through the load of the next build index; the ending
        // scene moves it and destroys it before going home.
        DontDestroyOnLoad(GameObject.Find("Decorates"));
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void Pause()
    {
        P1.SetActive(true);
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
        P1.SetActive(false);
        Tapdaq.AdManager.RequestBanner(Tapdaq.TDMBannerSize.TDMBannerSmart);
        Tapdaq.AdManager.ShowBanner(Tapdaq.TDBannerPosition.TDBannerPositionTop);
    }
    /// <summary>
    /// Each panel method activates one of the four panels and deactivates the other three, so
    /// exactly one is visible after any call.
    /// </summary>
    void chocolate()
    {
        panel.SetActive(true);
        panel1.SetActive(false);
        panel2.SetActive(false);
        panel3.SetActive(false);

    }
    void layer()
    {
        panel2.SetActive(true);
        panel.SetActive(false);
        panel1.SetActive(false);
        panel3.SetActive(false);
    }
    void dryfruit()
    {
        panel3.SetActive(true);
        panel2.SetActive(false);
        panel.SetActive(false);
        panel1.SetActive(false);
    }
    void donut()
    {
        panel1.SetActive(true);
        panel3.SetActive(false);
        panel2.SetActive(false);
        panel.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // Selection 1 needs a chocolate and a layer, and Selection 2 needs a meva and a layer; any
        // other value checks nothing.
        if (GameManager.Instance.Selection == 1)
        {
            if (achoco == true && alayer == true)
            {
                Debug.Log("manmymnany");
                // Clearing both flags makes the completion fire once per pair; choosing another
                // chocolate and layer would fire it again.
                achoco = false;
                alayer = false;
                GameObject.Find("comp_part").GetComponent<ParticleSystem>().Play();
                DG.Tweening.DOTween.Play("88");
            }
            // ameva is not cleared here, so P2 is set active on every frame while it stays true.
            if (ameva == true)
            {
                P2.SetActive(true);
            }
        }
       
        if (GameManager.Instance.Selection == 2)
        {
            if (ameva == true && alayer == true)
            {
                Debug.Log("manmymnany");
                ameva = false;
                alayer = false;
                GameObject.Find("comp_part").GetComponent<ParticleSystem>().Play();
                DG.Tweening.DOTween.Play("88");
            }
            if (achoco == true)
            {
                P2.SetActive(true);
            }
        }
    }
    /// <summary>
    /// home2 and restart2 behave like home and restart.
    /// </summary>
    public void home2()
    {

        Application.LoadLevel(0);
        Tapdaq.AdManager.ShowVideo("vads");
    }

    public void restart2()
    {
        Application.LoadLevel(1);
        Tapdaq.AdManager.ShowInterstitial("iads");
    }
    public void rateus2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.donut.farm.master.dash");
    }
    /// <summary>
    /// Every chocolate choice sets the same flag, so the pairing check cannot tell them apart, and
    /// sprites from earlier choices stay visible.
    /// </summary>
    public void choco1()
    {
        achoco = true;
        GameObject.Find("choco1").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void choco2()
    {
        achoco = true;

        GameObject.Find("choco2").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void choco3()
    {
        achoco = true;
        GameObject.Find("choco3").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void choco4()
    {
        achoco = true;

        GameObject.Find("choco4").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Each base method shows one base and hides the other three and the topping sprite, so only
    /// the latest base is visible.
    /// </summary>
    public void donut1()
    {
        adonut = true;
        GameObject.Find("donut1").GetComponent<SpriteRenderer>().enabled = true; 
        GameObject.Find("topping").GetComponent<SpriteRenderer>().enabled = false;
     GameObject.Find("donut2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void donut2()
    {
        adonut = true;
        GameObject.Find("donut2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("topping").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void donut3()
    {
        adonut = true;
        GameObject.Find("donut3").GetComponent<SpriteRenderer>().enabled = true; 
        GameObject.Find("topping").GetComponent<SpriteRenderer>().enabled = false;
          GameObject.Find("donut2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut4").GetComponent<SpriteRenderer>().enabled = false;
    }
    public void donut4()
    {
        adonut = true;
        GameObject.Find("donut4").GetComponent<SpriteRenderer>().enabled = true; 
        GameObject.Find("topping").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("donut3").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Each layer choice sets alayer, which is half of the completion pair under either selection.
    /// </summary>
    public void layer1()
    {
        alayer = true;
        GameObject.Find("layer1").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void layer2()
    {
        alayer = true;
        GameObject.Find("layer2").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void layer3()
    {
        alayer = true;
        GameObject.Find("layer3").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void layer4()
    {
        alayer = true;
        GameObject.Find("layer4").GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Each meva choice sets ameva, which completes the pair under Selection 2 and shows P2 under
    /// Selection 1.
    /// </summary>
    public void meva1()
    {
        ameva = true;
        GameObject.Find("meva1").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void meva2()
    {
        ameva = true;
        GameObject.Find("meva2").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void meva3()
    {
        ameva = true;
        GameObject.Find("meva3").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void meva4()
    {
        ameva = true;
        GameObject.Find("meva4").GetComponent<SpriteRenderer>().enabled = true;
    }
}
