/*
 * Holds the skill list and the eight skill slot scripts, and drives the shared skill tooltip.
 * Start finds the managers, takes the slots from the first eight children of skillinventory, binds
 * the tooltip's labels by child index and hides the tooltip. skilltooltipOn fills the tooltip for
 * one skill and shows it. Update hides it on any frame where no slot reports its tooltip flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillInventory : MonoBehaviour {

	public List<Skill> skills = new List<Skill>();
	public SkillSlotScripts[] skillSlot = new SkillSlotScripts[8];
	public GameObject skillinventory;
	public GameObject skillToolTip;
	
	[System.NonSerialized]
	public int skillNumber;

	[System.NonSerialized]
	public bool SkillSelect;

	[System.NonSerialized]
	public GameManager gameclass;

	UILabel skillname;
	UILabel skilldesc;
	UISprite skillIcon;
	UILabel skilllevel;

	UILabel[] skillstate = new UILabel[5];
	UILabel[] statevalue = new UILabel[5];

	public bool tooltipbool;

	LanguageManager languageclass;

	void Start () {
		languageclass = GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		// The list starts with one empty Skill, so index 0 holds a blank entry.
		skills.Add(new Skill());
		for(int i=0;i<8;i++)
		{
			skillSlot[i] = skillinventory.transform.GetChild(i).GetComponent<SkillSlotScripts>();
		}
		// Tooltip children are bound by position: 0 is the name, 1 the description, 2 the icon
		// sprite and 3 the level. Children 4 to 8 are the five stat names and 10 to 14 the five
		// stat values; child 9 is not bound.
		skillname = skillToolTip.transform.GetChild(0).GetComponent<UILabel>();
		skilldesc = skillToolTip.transform.GetChild(1).GetComponent<UILabel>();
		skillIcon = skillToolTip.transform.GetChild(2).GetComponent<UISprite>();
		skilllevel = skillToolTip.transform.GetChild(3).GetComponent<UILabel>();

		for(int i=0;i<5;i++){
			skillstate[i] = skillToolTip.transform.GetChild(i + 4).GetComponent<UILabel>();
			statevalue[i] = skillToolTip.transform.GetChild( i + 10 ).GetComponent<UILabel>();
		}
		skillToolTip.SetActive(false);
	}
	public void skilltooltipOff(){
		skillToolTip.SetActive(false);
	}
	/// <summary>
	/// At level 0, only the name, description, icon and level are set, and the stat rows keep their
	/// earlier text. Otherwise the type picks the layout. Durability shows power, cooldown,
	/// duration and MP. Once shows power and MP. Any other type shows power alone. Unused rows are
	/// blanked.
	/// </summary>
	public void skilltooltipOn(Skill skill, string skillName, string skillDesc, string skillicon, string name, float power, float cooltime , float durationtime , float mp, float addtap)
	{
		skillname.text = skillName;
		skilldesc.text = skillDesc;
		skillIcon.spriteName = skillicon;
		skilllevel.text = "Lv. " + skill.skillLevel.ToString();

		if(skill.skillLevel != 0){
			if(skill.skillType == Skill.SkillType.Durability){
				// Critical is matched by its Korean or English name, and its power is shown
				// divided by 100 as a percentage; power 250 shows as "+2.5%".
				if(name == "치명타" || name == "Critical")
				{
					skillstate[0].text = name;
					skillstate[1].text = languageclass.CoolTime;
					skillstate[2].text = languageclass.Duration;
					skillstate[3].text = languageclass.MPconsumption;
					skillstate[4].text = string.Empty;
					statevalue[0].text = "+" + (power * 0.01f).ToString("#.##") + "%";
					statevalue[1].text = cooltime.ToString() + "s";
					statevalue[2].text = durationtime.ToString() + "s";
					statevalue[3].text = mp.ToString();
					statevalue[4].text = string.Empty;
				}
				else if (addtap != 0)
				{
					skillstate[0].text = name;
					skillstate[1].text = languageclass.FingerForce;
					skillstate[2].text = languageclass.CoolTime;
					skillstate[3].text = languageclass.Duration;
					skillstate[4].text = languageclass.MPconsumption;
					statevalue[0].text = "+" + power.ToString() + "%";
					statevalue[1].text = "+" + addtap.ToString();
					statevalue[2].text = cooltime.ToString() + "s";
					statevalue[3].text = durationtime.ToString() + "s";
					statevalue[4].text = mp.ToString();
				}
				else{
					skillstate[0].text = name;
					skillstate[1].text = languageclass.CoolTime;
					skillstate[2].text = languageclass.Duration;
					skillstate[3].text = languageclass.MPconsumption;
					skillstate[4].text = string.Empty;
					statevalue[0].text = "+" + power.ToString();
					statevalue[1].text = cooltime.ToString() + "s";
					statevalue[2].text = durationtime.ToString() + "s";
					statevalue[3].text = mp.ToString();
					statevalue[4].text = string.Empty;
				}
			}else if(skill.skillType == Skill.SkillType.Once){
				skillstate[0].text = name;
				skillstate[1].text = languageclass.MPconsumption;
				skillstate[2].text = string.Empty;
				skillstate[3].text = string.Empty;
				skillstate[4].text = string.Empty;
				statevalue[0].text = "+" + power.ToString();
				statevalue[1].text = mp.ToString();
				statevalue[2].text = string.Empty;
				statevalue[3].text = string.Empty;
				statevalue[4].text = string.Empty;
			}else{
				skillstate[0].text = name;
				skillstate[1].text = string.Empty;
				skillstate[2].text = string.Empty;
				skillstate[3].text = string.Empty;
				skillstate[4].text = string.Empty;
				statevalue[0].text = "+" + power.ToString();
				statevalue[1].text = string.Empty;
				statevalue[2].text = string.Empty;
				statevalue[3].text = string.Empty;
				statevalue[4].text = string.Empty;
			}
		}
		skillToolTip.SetActive(true);
	}

	void Update () {
		// Recomputed every frame from all eight slots, so the tooltip closes on the first frame in
		// which no slot sets its flag.
		if(skillSlot[0].skillslotTooltipbool || skillSlot[1].skillslotTooltipbool || skillSlot[2].skillslotTooltipbool || skillSlot[3].skillslotTooltipbool || skillSlot[4].skillslotTooltipbool || skillSlot[5].skillslotTooltipbool || skillSlot[6].skillslotTooltipbool || skillSlot[7].skillslotTooltipbool){
			tooltipbool = true;
		}else{
			tooltipbool = false;
		}		
		if(tooltipbool == false)
		{
			skilltooltipOff();
		}
	}
}
