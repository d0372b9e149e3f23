using UnityEngine;

/// <summary>
/// Kept across scene loads so the music plays on without a restart.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
