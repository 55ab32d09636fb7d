/*
 * Handles clicks on a rebirth button, its confirmation popup, and a third case that closes the
 * popup. The branch is picked by the parent object's name. Every action goes through the shared
 * GameManager found at start.
 */
using UnityEngine;

public class BtnRebirth : MonoBehaviour {
	private GameManager gameclass;
	public GameObject parent;
	public Inventory inventory;
	private Vector3 onescale;
	private LanguageManager languageclass;

	private float  speed = 0.01f;
	private	float  size  = 1.2f;


	void Start()
	{
		languageclass = GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		onescale      = transform.localScale;
		gameclass     = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}

	void OnClick()
	{
		// The open button plays the click sound only when SoundOnOff is 0, then shows the popup.
		if(parent.name == "Btn_Rebirth")
		{
			if(gameclass.SoundOnOff == 0)
			{
				audio.Play();
			}
			gameclass.RebirthPopUp.SetActive(true);
		}
		else if(parent.name == "Rebirth_PopUp")
		{
			if(!gameclass.scenechangebool)
			{
				// Below level 140 the confirm click does nothing: no sound, no message, and the
				// popup stays open.
				if(gameclass.HeroArcherLevel >= 140)
				{
					if(gameclass.SoundOnOff == 0)
					{
						audio.Play();						
					}
					gameclass.ment4.SetActive(true);
					gameclass.ment2.SetActive(false);
					gameclass.BGTitle.SetActive(true);
					// The title's alpha is set to 0 at once, then faded to 1 over half a second.
					TweenAlpha.Begin(gameclass.BGTitle, 0f, 0);
					TweenAlpha.Begin(gameclass.BGTitle, 0.5f, 1);
					
					// Arrow must hold at least five entries.
					for(int i = 0; i < 5; i++)
					{
						gameclass.Arrow[i].SetActive(false);
					}
					
					gameclass.HeroRebrith();
					gameclass.RebirthPopUp.SetActive(false);					
				}
			}
			else
			{
				// Reached only while a scene change is in progress.
				gameclass.TextMentOpen(languageclass.itcannotbereincarnated);
			}
		}
		else
		{
			if(gameclass.SoundOnOff == 0)
			{
				audio.Play();
			}
			
			gameclass.RebirthPopUp.SetActive(false);			
		}		
	}

	void Update () {

	}
}
