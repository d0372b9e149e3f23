using UnityEngine;

/// <summary>
/// Added to the kept donut in the last scene: each press leaves a copy of the scene's "DepthMask" at the tapped
/// point, keeping the mask's z, so that part of the donut is bitten away.
/// </summary>
public class EatScript : MonoBehaviour {

	void OnMouseDown () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		GameObject mask = GameObject.Find ("DepthMask");
		Instantiate (mask, new Vector3 (point.x, point.y, mask.transform.position.z), Quaternion.identity);
	}
}
