/*
 * Runs the options popup. PopUPOn and PopUPOff play the open and close clips through soundObj when
 * sound is on, and PopUPOff also hides the popup. Each frame, Update shows the on or off check
 * icon for sound and for effects from the game manager's flags, where 0 means on.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour {

	public GameObject SoundOnCheckIcon;
	public GameObject SoundOffCheckIcon;
	public GameObject EffectOnCheckIcon;
	public GameObject EffectOffCheckIcon;
	public GameObject soundObj;

	public AudioClip Onsound;
	public AudioClip Offsound;

	GameManager gameclass;

	void Start(){
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}
	public void PopUPOn(){
		if(gameclass.SoundOnOff == 0)
		{
			soundObj.audio.clip = Onsound;
			soundObj.audio.Play();
		}
	}
	public void PopUPOff(){
		if(gameclass.SoundOnOff == 0)
		{
			soundObj.audio.clip = Offsound;
			soundObj.audio.Play();
		}
		this.gameObject.SetActive(false);
	}

	void Update (){
		if( gameclass.SoundOnOff == 0 )
		{
			SoundOnCheckIcon.SetActive(true);
			SoundOffCheckIcon.SetActive(false);
		}
		else
		{
			SoundOnCheckIcon.SetActive(false);
			SoundOffCheckIcon.SetActive(true);
		}
		if( gameclass.EffectOnOff == 0 )
		{
			EffectOnCheckIcon.SetActive(true);
			EffectOffCheckIcon.SetActive(false);
		}
		else
		{
			EffectOnCheckIcon.SetActive(false);
			EffectOffCheckIcon.SetActive(true);
		}

	}
}
