/*
 * Forwards a button click to the linked skill slot's level-up routine.
 */
using UnityEngine;

public class BtnSkillLevelUp : MonoBehaviour {
	public SkillSlotScripts skillslotclass;
	public GameManager gameclass;
	private UISprite btnsprite;

	public GameObject parent;

	void Start()
	{
		btnsprite = gameObject.GetComponent<UISprite>();

	}

	/// <summary>
	/// The sprite and parent fields play no part here.
	/// </summary>
	void OnClick()
	{
		skillslotclass.skilllevel();
	}

	void Update () {

	}
}
