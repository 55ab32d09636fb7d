/*
 * Each time the object is enabled, fires the Animator's "lv_up" trigger and logs a line.
 */
using UnityEngine;

public class LevelUpEffect : MonoBehaviour
{

    Animator anim;
    void OnEnable()
    {
        anim = GetComponent<Animator>();
        anim.SetTrigger("lv_up");
        Debug.Log("a");
    }
    void Update()
    {

    }

}
