/*
 * Drives a row of menu buttons that open one of four detail panels (HeroInfo 0 to 3) inside a
 * shared DetatilInfo container. OnClick picks a branch by btnType. "Manual", "Item", "Treasure"
 * and "Store" each toggle their own panel, and opening one hides the other three. "Skill" closes
 * whatever is open. Sprites in btncolor are tinted white for the selected button and gray
 * (colorValue) for the rest, and sprite 4 is lit when a panel is closed. The open state is
 * mirrored into GameManager.DetailInfoOn, which the "Skill" branch reads, and sounds play only
 * while GameManager.SoundOnOff is 0.
 */
using UnityEngine;

public class ButtomBtn : MonoBehaviour 
{
	public string btnType;
	public GameObject[] HeroInfo = new GameObject[5];
	public GameObject DetatilInfo;
	
	GameManager gameclass;
	Inventory inventory;
	SkillInventory skillinventory;
	
	AddItemSlots onceadditemslot;
	AddItemSlots olladditemslot;
	
	/// <summary>
	/// Indexes 0 to 3 match the HeroInfo panels, and index 4 belongs to the button that is lit when
	/// panels are closed, so a btncolor with fewer than five entries makes OnClick throw.
	/// </summary>
	public UISprite[] btncolor = new UISprite[5];
	/// <summary>
	/// Gray level used for unselected buttons; a component value of 1 is full white for the
	/// selected one.
	/// </summary>
	float colorValue = 0.8f;
	
	public AudioClip popupSound;
	public AudioClip BackSound;
	
	UISprite thiscolor;
	
	
	public GameObject toolTip;
	
	public GameObject parent;
	
	void Start () 
	{
		// Only sprites 0 to 3 are dimmed here, so sprite 4 keeps whatever tint the scene gives it
		// until the first click.
		btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
		btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
		btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
		btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
	
		gameclass = GameObject.Find("GameManager").GetComponent<GameManager>();
		inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
	}
	
	void OnEnable()
	{
		skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();
	}
	/// <summary>
	/// Each btnType check is a separate if rather than else-if; since btnType holds a single
	/// string, at most one branch runs per click.
	/// </summary>
	void OnClick ()
	{
		
		if(btnType == "Manual")
		{
			// A click on the button whose panel is already showing closes that panel and moves the
			// highlight back to sprite 4; otherwise this panel opens and the others are hidden.
			if(HeroInfo[0].active)
			{
				if(gameclass.SoundOnOff == 0)
				{
					parent.audio.clip = BackSound;
					parent.audio.Play();
				}
				
				DetatilInfo.SetActive(false);
				gameclass.DetailInfoOn = false;
				HeroInfo[0].SetActive(false);
				btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
				
				btncolor[4].color = new Color(1,1,1,1);
				
				
			}
			else
			{
				// The container is activated before its AudioSource is played, because Unity does
				// not play a source on an inactive object.
				DetatilInfo.SetActive(true);
				
				if(gameclass.SoundOnOff == 0)
				{	
					DetatilInfo.audio.clip = popupSound;
					DetatilInfo.audio.Play();
				}
				
				gameclass.DetailInfoOn = true;
				HeroInfo[0].SetActive(true);
				HeroInfo[1].SetActive(false);
				HeroInfo[2].SetActive(false);
				HeroInfo[3].SetActive(false);
				
				btncolor[0].color = new Color(1,1,1,1);
				btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(colorValue,colorValue,colorValue,1);
				
			}
			// The new-content mark is hidden on every Manual click, whether the panel opened or
			// closed.
			gameclass.NewManualMark.SetActive(false);
		}
		if(btnType == "Item")
		{
			// The item notice is cleared on both opening and closing.
			inventory.NewFont.SetActive(false);
			
			if(HeroInfo[1].active)
			{
				if(gameclass.SoundOnOff == 0)
				{
					parent.audio.clip = BackSound;
					parent.audio.Play();
				}
				
				DetatilInfo.SetActive(false);
				gameclass.DetailInfoOn = false;
				HeroInfo[1].SetActive(false);
				
				btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(1,1,1,1);
				
			}
			else
			{
				DetatilInfo.SetActive(true);
				
				if(gameclass.SoundOnOff == 0)
				{	
					DetatilInfo.audio.clip = popupSound;
					DetatilInfo.audio.Play();
				}
				
				gameclass.DetailInfoOn = true;
				HeroInfo[0].SetActive(false);
				HeroInfo[1].SetActive(true);
				HeroInfo[2].SetActive(false);
				HeroInfo[3].SetActive(false);
				
				
				btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[1].color = new Color(1,1,1,1);
				btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(colorValue,colorValue,colorValue,1);				
			}
		}
	
		if(btnType == "Treasure")
		{
			if(HeroInfo[2].active)
			{
				if(gameclass.SoundOnOff == 0)
				{
					parent.audio.clip = BackSound;
					parent.audio.Play();
				}
				
				DetatilInfo.SetActive(false);
				gameclass.DetailInfoOn = false;
				HeroInfo[2].SetActive(false);
				
				btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(1,1,1,1);
				
			}
			else
			{
				DetatilInfo.SetActive(true);
				
				if(gameclass.SoundOnOff == 0)
				{	
					DetatilInfo.audio.clip = popupSound;
					DetatilInfo.audio.Play();
				}
				
				gameclass.DetailInfoOn = true;
				HeroInfo[0].SetActive(false);
				HeroInfo[1].SetActive(false);
				HeroInfo[2].SetActive(true);
				HeroInfo[3].SetActive(false);
				
				btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[2].color = new Color(1,1,1,1);
				btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(colorValue,colorValue,colorValue,1);
			}
		}
		if(btnType == "Store")
		{
			if(HeroInfo[3].active)
			{
				if(gameclass.SoundOnOff == 0)
				{
					parent.audio.clip = BackSound;
					parent.audio.Play();
				}
				DetatilInfo.SetActive(false);
				gameclass.DetailInfoOn = false;
				HeroInfo[3].SetActive(false);
				
				btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(1,1,1,1);
			}
			else
			{
				DetatilInfo.SetActive(true);
				
				
				if(gameclass.SoundOnOff == 0)
				{	
					DetatilInfo.audio.clip = popupSound;
					DetatilInfo.audio.Play();
				}
				
				gameclass.DetailInfoOn = true;
				HeroInfo[0].SetActive(false);
				HeroInfo[1].SetActive(false);
				HeroInfo[2].SetActive(false);
				HeroInfo[3].SetActive(true);
				
				btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[3].color = new Color(1,1,1,1);
				btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(colorValue,colorValue,colorValue,1);				
			}
		}
		if(btnType == "Skill")
		{
			// Skill never opens a panel. With nothing open it only plays BackSound on this
			// object's own AudioSource. With a panel open it closes all four panels and plays
			// popupSound.
			if(!gameclass.DetailInfoOn)
			{
			    if(gameclass.SoundOnOff == 0)
				{
					audio.clip = BackSound;
					audio.Play();
				}
				
			}
			else
			{
			    DetatilInfo.SetActive(false);
			    if(gameclass.SoundOnOff == 0)
				{
					audio.clip = popupSound;
					audio.Play();
				}
			    gameclass.DetailInfoOn = false;
			    HeroInfo[0].SetActive(false);
			    HeroInfo[1].SetActive(false);
			    HeroInfo[2].SetActive(false);
			    HeroInfo[3].SetActive(false);
				
				btncolor[0].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[2].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[1].color = new Color(colorValue,colorValue,colorValue,1);
				btncolor[4].color = new Color(1,1,1,1);
				
			}
		}
	}
	
	/// <summary>
	/// Repeats the Store close path from outside OnClick: it plays BackSound, hides panel 3 and the
	/// container, and lights sprite 4.
	/// </summary>
	public void achievementOff()
	{
		if(gameclass.SoundOnOff == 0)
		{
			parent.audio.clip = BackSound;
			parent.audio.Play();
		}
		DetatilInfo.SetActive(false);
		gameclass.DetailInfoOn = false;
		HeroInfo[3].SetActive(false);
		
		btncolor[3].color = new Color(colorValue,colorValue,colorValue,1);
		btncolor[4].color = new Color(1,1,1,1);
	}
}
