using UnityEngine;

/// <summary>
/// Moves one shared particle object to each click; DontDestroyOnLoad keeps this script and its
/// children alive across scenes, so it runs once per app session.
/// </summary>
public class Click_Particle_Script : MonoBehaviour {
	float mousex;//마우스 x 좌표값를 받기위한 변수 선언
	float mousey;//마우스 y 좌표값를 받기위한 변수 선언
	Vector2 mouseposition;//마우스 좌표 Vecter2를 받기위한 변수 선언

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		GameObject.Find("Click_Particale").GetComponent<Renderer>().sortingOrder = 20;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)) {
			//메인화면 터치시 파티클을 터치한 위치에서 생성
			mouseposition = Input.mousePosition;
			mousex= Input.mousePosition.x;
			mousey = Input.mousePosition.y;
			// Screen z is 0 here, so the point lands on the camera plane; the fixed z of -5 below
			// puts the sparkle in front of the sprites.
			mouseposition = Camera.main.ScreenToWorldPoint (new Vector2(mousex, mousey));//마우스 x,y좌표를 Vector2 로변환
			GameObject.Find("Click_Particale").transform.localPosition = new Vector3(mouseposition.x, mouseposition.y,-5f);
			GameObject.Find("Click_Particale").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Click_1").GetComponent<AudioSource>().Play ();
		} 
	}
}
