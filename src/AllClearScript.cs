using UnityEngine;

public class AllClearScript : MonoBehaviour
{
    public GameManager gameclass;
	public UILabel FindChildrenValue;
	public UILabel AllClearRewardValue;

	public GameObject BGMManager;

	private int cnt;

    public GameObject parent;
    private float lifetime;
	public AudioClip AllClearSound;




	void OnEnable()
	{
		lifetime = 0;
		FindChildrenValue.text = gameclass.FindChildrenCnt.ToString ();

		// Children found plus five per clear: 3 children and 2 clears give 13.
		cnt = gameclass.FindChildrenCnt + (gameclass.ClearNum * 5);
		AllClearRewardValue.text = cnt.ToString ();
	}

	public void AllClearSoundPlay()
	{
		BGMManager.audio.clip = AllClearSound;
		BGMManager.audio.Play ();
	}

	void Update()
	{
		// The parent panel turns off once this object has been active for more than 3 seconds since
		// it was last enabled.
		lifetime += Time.deltaTime;
		if (lifetime > 3f) {
			parent.SetActive (false);			
		}
	}
    

}
