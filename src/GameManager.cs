using UnityEngine;

/// <summary>
/// Shared state of the whole run, made on first use and kept across scene loads: Drag's start point, whether
/// meva is unlocked, and the chosen flavour (1 chocolate, 2 meva).
/// </summary>
public class GameManager {

	static GameManager instance;

	public Vector3 oldPos;
	public bool unlock;
	public int Selection;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
