using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One treasure slot: slot treasureNumber holds treasure treasureNumber once it is drawn. It shows
/// the treasure in the current language, upgrades it with halidom and saves or loads it from its
/// own XML file.
/// </summary>
public class TreasureSlotScripts : MonoBehaviour {

	/// <summary>
	/// 0 to 15, the slot's index in both slot arrays and the treasure's catalogue index. It also
	/// keys the PlayerPrefs flag and the XML file.
	/// </summary>
	public int treasureNumber;

	/// <summary>
	/// Treasures[0] is always there so every reader can take it: an empty slot holds a None
	/// treasure with every stat at 0.
	/// </summary>
	[System.NonSerialized]
	public List<Treasure> Treasures = new List<Treasure>() { new Treasure(Treasure.TreasureType.None) };

	private int gameplaynumber;

	private UISprite treasureIcon;
	private UILabel treasurename;
	private UILabel treasuredesc;
	private UILabel treasurestate;
	private GameObject BtnLevelUp;
	private UILabel labelprice;

	private GameManager gameclass;
	private LanguageManager languageclass;
	private TreasureInventory treasureinventory;

	void Start () {
		// The flag is 1 only after DataSave has run for this slot.
		gameplaynumber = PlayerPrefs.GetInt ("TreasureSlot" + treasureNumber.ToString () + "Save");

		// Child 0 icon, 1 name, 2 description, 3 stat, 4 the upgrade button with its price label
		// at child 0.
		treasureIcon = transform.GetChild (0).GetComponent<UISprite> ();
		treasurename = transform.GetChild (1).GetComponent<UILabel> ();
		treasuredesc = transform.GetChild (2).GetComponent<UILabel> ();
		treasurestate = transform.GetChild (3).GetComponent<UILabel> ();
		BtnLevelUp = transform.GetChild (4).gameObject;
		labelprice = BtnLevelUp.transform.GetChild (0).GetComponent<UILabel> ();

		languageclass = GameObject.Find ("LanguageManager").GetComponent<LanguageManager> ();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		treasureinventory = GameObject.Find ("TreasureManager").GetComponent<TreasureInventory> ();

		if (gameplaynumber == 1) {
			DataLoad ();
		}
		treasureStatePrint ();
	}

	/// <summary>
	/// Puts this slot's treasure at the given level, then refreshes the slot text, the game-wide
	/// stats and the HP/MP display.
	/// </summary>
	public void TreasureLevelSet(int level)
	{
		Treasures [0] = treasureinventory.TreasureMake (treasureNumber, level);

		treasureStatePrint ();

		gameclass.AddState ();
		gameclass.StateRenewal ();

		gameclass.HpInfoPrint ();
		gameclass.MpInfoPrint ();
	}

	/// <summary>
	/// The upgrade button (wired in the scene). Level n to n+1 costs TreasureLevelUpPrice, which is
	/// n halidom. The button is shown only while the slot holds a treasure.
	/// </summary>
	public void TreasureLevelUp()
	{
		if (gameclass.HaveHalidom >= Treasures [0].TreasureLevelUpPrice) {
			gameclass.HaveHalidom -= Treasures [0].TreasureLevelUpPrice;
			gameclass.GoldGemInfoPrint ();

			if (gameclass.SoundOnOff == 0) {
				audio.Play ();
			}
			TreasureLevelSet (Treasures [0].TreasureLevel + 1);
		} else {
			gameclass.TextMentOpen (languageclass.Theartifactsarelacking);
		}
	}

	/// <summary>
	/// Re-reads the name, description and stat word from LanguageManager, so it also serves a
	/// language change.
	/// </summary>
	public void treasureStatePrint()
	{
		if (Treasures [0].Treasuretype == Treasure.TreasureType.None) {
			treasureIcon.spriteName = string.Empty;
			treasurename.text = string.Empty;
			treasuredesc.text = string.Empty;
			treasurestate.text = string.Empty;
			BtnLevelUp.SetActive (false);
			return;
		}

		// Percent values end in %, durations in s; flat amounts have no sign.
		string statevalue = string.Empty;

		if (Treasures [0].TreasureId == 0) {
			Treasures [0].TreasureName = languageclass.Elixiroflife;
			Treasures [0].TreasureDesc = languageclass.ElixiroflifeDesc;
			Treasures [0].TreasureStateName = languageclass.RedPotionresilience;
			statevalue = Treasures [0].TreasureRedpotionUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 1) {
			Treasures [0].TreasureName = languageclass.Manaelixir;
			Treasures [0].TreasureDesc = languageclass.ManaelixirDesc;
			Treasures [0].TreasureStateName = languageclass.BluePotionresilience;
			statevalue = Treasures [0].TreasureBluepotionUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 2) {
			Treasures [0].TreasureName = languageclass.Purpleelixir;
			Treasures [0].TreasureDesc = languageclass.PurpleelixirDesc;
			Treasures [0].TreasureStateName = languageclass.PurplePotionduration;
			statevalue = Treasures [0].TreasurePurplepotionUp.ToString () + "s";
		} else if (Treasures [0].TreasureId == 3) {
			Treasures [0].TreasureName = languageclass.Mysteriouspetals;
			Treasures [0].TreasureDesc = languageclass.MysteriouspetalsDesc;
			Treasures [0].TreasureStateName = languageclass.Cureresiliency;
			statevalue = Treasures [0].TreasureCurePower.ToString () + "%";
		} else if (Treasures [0].TreasureId == 4) {
			Treasures [0].TreasureName = languageclass.SteelBracelet;
			Treasures [0].TreasureDesc = languageclass.SteelBraceletDesc;
			Treasures [0].TreasureStateName = languageclass.Regeneration;
			statevalue = Treasures [0].TreasureAddHp.ToString ();
		} else if (Treasures [0].TreasureId == 5) {
			Treasures [0].TreasureName = languageclass.ManaStone;
			Treasures [0].TreasureDesc = languageclass.ManaStoneDesc;
			Treasures [0].TreasureStateName = languageclass.MaxMP;
			statevalue = Treasures [0].TreasureMpUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 6) {
			Treasures [0].TreasureName = languageclass.HerosPauldrons;
			Treasures [0].TreasureDesc = languageclass.HerosPauldronsDesc;
			Treasures [0].TreasureStateName = languageclass.MaxHp;
			statevalue = Treasures [0].TreasureHpUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 7) {
			Treasures [0].TreasureName = languageclass.Goldnecklaces;
			Treasures [0].TreasureDesc = languageclass.GoldnecklacesDesc;
			Treasures [0].TreasureStateName = languageclass.chargeduration;
			statevalue = Treasures [0].TreasureAttackUpDurUp.ToString () + "s";
		} else if (Treasures [0].TreasureId == 8) {
			Treasures [0].TreasureName = languageclass.Goldring;
			Treasures [0].TreasureDesc = languageclass.GoldringDesc;
			Treasures [0].TreasureStateName = languageclass.Mentalconcentrationduration;
			statevalue = Treasures [0].TreasureFatalUpDurUp.ToString () + "s";
		} else if (Treasures [0].TreasureId == 9) {
			Treasures [0].TreasureName = languageclass.Pendanttraders;
			Treasures [0].TreasureDesc = languageclass.PendanttradersDesc;
			Treasures [0].TreasureStateName = languageclass.LuckyGuyduration;
			statevalue = Treasures [0].TreasureGoldBoosterDurUp.ToString () + "s";
		} else if (Treasures [0].TreasureId == 10) {
			Treasures [0].TreasureName = languageclass.Lightningcapsule;
			Treasures [0].TreasureDesc = languageclass.LightningcapsuleDesc;
			Treasures [0].TreasureStateName = languageclass.Lightningdamage;
			statevalue = Treasures [0].TreasureLightningPowerUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 11) {
			Treasures [0].TreasureName = languageclass.PendantoftheWarrior;
			Treasures [0].TreasureDesc = languageclass.PendantoftheWarriorDesc;
			Treasures [0].TreasureStateName = languageclass.FingerForce;
			statevalue = Treasures [0].TreasureTapDamage.ToString () + "%";
		} else if (Treasures [0].TreasureId == 12) {
			Treasures [0].TreasureName = languageclass.Stripemask;
			Treasures [0].TreasureDesc = languageclass.StripemaskDesc;
			Treasures [0].TreasureStateName = languageclass.Damagetorisefurther;
			statevalue = Treasures [0].TreasureAddAttackpower.ToString ();
		} else if (Treasures [0].TreasureId == 13) {
			Treasures [0].TreasureName = languageclass.PendantoftheNight;
			Treasures [0].TreasureDesc = languageclass.PendantoftheNightDesc;
			Treasures [0].TreasureStateName = languageclass.MaxDamage;
			statevalue = Treasures [0].TreasureAttackUp.ToString () + "%";
		} else if (Treasures [0].TreasureId == 14) {
			Treasures [0].TreasureName = languageclass.GoldBox;
			Treasures [0].TreasureDesc = languageclass.GoldBoxDesc;
			Treasures [0].TreasureStateName = languageclass.Goldacquiredpersecond;
			statevalue = Treasures [0].TreasureAddGold.ToString ();
		} else if (Treasures [0].TreasureId == 15) {
			Treasures [0].TreasureName = languageclass.WisdomHood;
			Treasures [0].TreasureDesc = languageclass.WisdomHoodDesc;
			Treasures [0].TreasureStateName = languageclass.Manarecovery;
			statevalue = Treasures [0].TreasureMpRecoveryPowerUp.ToString ();
		}

		treasureIcon.spriteName = Treasures [0].TreasureIcon;
		treasurename.text = "Lv." + Treasures [0].TreasureLevel.ToString () + " " + Treasures [0].TreasureName;
		treasuredesc.text = Treasures [0].TreasureDesc;
		treasurestate.text = Treasures [0].TreasureStateName + " +" + statevalue;
		// Example: "3개의 성물이 필요합니다", or "3 artifacts required" in English.
		labelprice.text = Treasures [0].TreasureLevelUpPrice.ToString () + languageclass.artifactsrequired;
		BtnLevelUp.SetActive (true);
	}

	/// <summary>
	/// Reads the slot file written by DataSave. A level of 0 marks an empty slot, which keeps its
	/// None treasure.
	/// </summary>
	private void DataLoad()
	{
		XmlDocument doc = new XmlDocument ();
		doc.XmlResolver = null;

		doc.Load (Application.persistentDataPath + "/Treasure" + treasureNumber.ToString () + "Data.xml");

		XmlElement records = doc ["Records"];

		foreach (XmlElement rec in records.ChildNodes) {
			int level = int.Parse (rec.GetAttribute ("TreasureSlot" + treasureNumber.ToString () + "TreasureLevel"));
			if (level != 0) {
				Treasures [0] = treasureinventory.TreasureMake (int.Parse (rec.GetAttribute ("TreasureSlot" + treasureNumber.ToString () + "TreasureId")), level);
			}
		}
	}

	/// <summary>
	/// Writes one Record holding the ID and level, then sets the flag so the next Start loads the
	/// file.
	/// </summary>
	public void DataSave()
	{
		gameplaynumber = 1;

		PlayerPrefs.SetInt ("TreasureSlot" + treasureNumber.ToString () + "Save", gameplaynumber);

		XmlDocument doc = new XmlDocument ();

		XmlElement records = doc.CreateElement ("Records");

		doc.AppendChild (records);

		XmlElement record = doc.CreateElement ("Record");

		record.SetAttribute ("TreasureSlot" + treasureNumber.ToString () + "TreasureId", Treasures [0].TreasureId.ToString ());
		record.SetAttribute ("TreasureSlot" + treasureNumber.ToString () + "TreasureLevel", Treasures [0].TreasureLevel.ToString ());

		records.AppendChild (record);

		doc.Save (Application.persistentDataPath + "/Treasure" + treasureNumber.ToString () + "Data.xml");
	}
}
