using UnityEngine;



public class GameRestart : MonoBehaviour {
	private GameManager gameclass;


	// Use this for initialization
	void Start () {
	
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}

	void OnClick()
	{

		audio.Play();
		gameclass.BGTitle.SetActive(true);
		// The zero-length tween snaps the title to transparent first, so the following half-second
		// tween always fades in from 0 rather than from the last alpha.
		TweenAlpha.Begin(gameclass.BGTitle, 0f, 0f);
		TweenAlpha.Begin(gameclass.BGTitle, 0.5f, 1f);
		gameclass.gameStart();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
