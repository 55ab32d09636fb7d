/*
 * Each frame, writes the game manager's PlayTime in seconds to the play-time label as HH:MM:SS
 * with a Korean or English prefix. For example, 3725 seconds shows as 01:02:05.
 */
using UnityEngine;

public class PlayTimePrint : MonoBehaviour {
	
	GameManager gameclass;
	
	void Awake(){
		
	}
	void Start () {
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}	

	void Update () {
		float hour = (gameclass.PlayTime/3600) % 3600;
		float min = (gameclass.PlayTime/60) % 60;
		float sec = (gameclass.PlayTime % 60);
		string time = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)hour, (int)min, (int)sec);
		if(gameclass.languageNum == 0){
			gameclass.playtimeLabel.text = "플레이시간 : " + time;
		}
		else{
			gameclass.playtimeLabel.text = "Play Time : " + time;
		}
	}
}
