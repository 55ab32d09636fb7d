/*
 * Flies a reward icon from StartPos to the UI object tagged endPosName, then credits reward on
 * arrival. OnEnable resets the motion and picks a random offset. Update moves toward the target
 * minus that offset with rising speed while the offset shrinks to zero, which bends the path. On
 * arrival it adds reward to gem, gold, halidom, HP or MP, caps HP and MP at their maximum,
 * refreshes the display, plays the target's sound and disables itself.
 */
using UnityEngine;

public class RewardIconMovement : MonoBehaviour {
	
	GameObject EndIconPos;
	GameManager gameclass;
	AchievementManager achievementclass;

	[System.NonSerialized]
	public float GoldReward;

	public Vector2 StartPos;
	public string endPosName;

	[System.NonSerialized]
	public float reward;

	float x;
	float y;
	float speed = 15f;
	Vector3 start;
	Vector3 endPos;
	Vector3 pos1;
	float divisor;
	float divisorstep;
	bool xbool = true;
	bool ybool = true;

	public int MinX;
	public int MaxX;
	public int MinY;
	public int MaxY;

	void OnEnable(){
		xbool = true;
		ybool = true;
		speed = 15f;
		divisor = 150f;
		divisorstep = 1f;
		gameObject.transform.localPosition = StartPos;
		// MinX and the other bounds are ints, so the int overload is used and the result lies in
		// [MinX, MaxX).
		x = Random.Range(MinX, MaxX);
		y = Random.Range(MinY, MaxY);
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		if(gameclass.SoundOnOff == 0){
			audio.Play();
		}
		achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();
		EndIconPos = GameObject.FindGameObjectWithTag(endPosName);
		// endPos is read once on enable, so a target that moves later is not followed.
		endPos = EndIconPos.transform.localPosition;
	}

	/// <summary>
	/// divisor falls by a growing step (divisorstep is 1.5, 2, 2.5...) and is floored at 0. The
	/// offsets shrink by x/divisor each frame and snap to 0 once below 10, which curves the path. A
	/// negative offset is zeroed on the first frame.
	/// </summary>
	void Update () {
		divisorstep += 0.5f;
		divisor -= divisorstep;
		if(divisor < 0f){
			divisor = 0;
		}
		// speed is the MoveTowards step per frame; it starts at 15 and rises by 0.3 each frame.
		speed += 0.3f;
		if(xbool)
		{
			// On the first frame, divisor is 148.5, so an x of 100 becomes about 99.3.
			x -= x/divisor;
			if(x < 10){
				x = 0;
				xbool = false;
			}
		}
		if(ybool)
		{
			y -= y/divisor;
			if(y < 10){
				y = 0;
				ybool = false;
			}
		}
		// Gem, Gold and Halidom subtract the y offset from the target. Heart and every other name
		// add it, so the icon approaches from the opposite side.
		if(endPosName == "Gem" || endPosName == "Gold" || endPosName == "Halidom")
		{
			gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, new Vector3(endPos.x-x , endPos.y-y, endPos.z), speed);
		}
		else if(endPosName == "Heart")
		{
			gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, new Vector3(endPos.x-x , endPos.y + y, endPos.z), speed);
		}
		else
		{
			gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, new Vector3(endPos.x-x , endPos.y + y, endPos.z), speed);
		}

		// Arrival needs exact equality with endPos. This can only happen once both offsets are 0,
		// which lets MoveTowards land on the target itself.
		if(gameObject.transform.localPosition == endPos)
		{
			if(endPosName == "Gem"){
				gameclass.HaveGem += reward;
				gameclass.GoldGemInfoPrint();
			}
			else if(endPosName == "Gold"){
				gameclass.HaveGold += reward;
				if(gameclass.goldcount < 1500000){
					gameclass.goldcount += reward;
				}
				// Collected gold is also added to achievementCount[10].
				achievementclass.achievementCount[10] += reward;
				gameclass.GoldGemInfoPrint();
			}
			else if(endPosName == "Heart"){
				gameclass.HeroArcherCurrentHP += reward ;
				// HP is capped at HeroArcherMaxHP + AddMaxHp; MP below is capped the same way with
				// its own fields.
				if(gameclass.HeroArcherCurrentHP > gameclass.HeroArcherMaxHP + gameclass.AddMaxHp){
					gameclass.HeroArcherCurrentHP = gameclass.HeroArcherMaxHP + gameclass.AddMaxHp;
				}
				gameclass.HpInfoPrint();
			}
			else if(endPosName == "Mana"){
				gameclass.HeroArcherCurrentMP += reward ;
				if(gameclass.HeroArcherCurrentMP > gameclass.HeroArcherMaxMP + gameclass.AddMaxMp){
					gameclass.HeroArcherCurrentMP = gameclass.HeroArcherMaxMP + gameclass.AddMaxMp;
				}
				gameclass.MpInfoPrint();
			}
			else if(endPosName == "Halidom"){
				gameclass.HaveHalidom += reward;
				gameclass.GoldGemInfoPrint();
			}
			if(gameclass.SoundOnOff == 0)
			{
				EndIconPos.audio.Play();
			}
			gameObject.SetActive(false);
		}
	}

}
