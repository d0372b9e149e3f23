using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shakes position and scale together with the same settings when the object starts.
/// </summary>
public class shake : MonoBehaviour {

	public int time;
	public float strengt;
	public int vibrato;
	public float randomness;
	// Use this for initialization
	void Start ()
	{
		// The false argument turns off snapping to whole numbers.
		gameObject.transform.DOShakePosition(time, strengt, vibrato,randomness ,false);
		gameObject.transform.DOShakeScale(time, strengt, vibrato,randomness);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
