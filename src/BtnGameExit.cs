/*
 * Quit button that finds the managers in Awake by name or tag; a click plays its sound when
 * SoundOnOff is 0, then calls SaveOn before Application.Quit so saving runs before the app closes.
 */
using UnityEngine;

public class BtnGameExit : MonoBehaviour {

	public GameObject parent;
	GameManager gameclass;
	SkillInventory skillinventory;
	TreasureInventory treasureInventory;
	SaveScript savescript;
    public GPGSManager gpgsmanager;

    public PotionSlot[] potionslot = new PotionSlot[3];
	
	void Awake()
	{
		treasureInventory = GameObject.Find ("TreasureManager").GetComponent<TreasureInventory> ();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		skillinventory = GameObject.FindGameObjectWithTag ("SkillInventory").GetComponent<SkillInventory> ();
		savescript = GameObject.Find ("SaveManager").GetComponent<SaveScript> ();
	}



	void Start()
	{

	}

    void OnClick()
    {
        if (gameclass.SoundOnOff == 0)
        {
            audio.Play();
        }
        savescript.SaveOn();
        Application.Quit();
    }

}
