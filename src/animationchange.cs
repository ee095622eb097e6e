/*
 * Crossfades to a jump-attack animation every frame while a shared attack flag holds; AttackDown
 * sets it, plays a sound and fires, AttackUp clears it.
 */
using UnityEngine;

public class animationchange : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {


			// The flag is read every frame, so the crossfade repeats until AttackUp clears it.
			if(GlobalData.Atck)
				GetComponent<Animation>().CrossFade("jumpAttack");
			else
				GlobalData.Atck=false;


	}


	public void AttackDown() {
		GlobalData.Atck =true;
		SoundLion ();
		WeaponBehavior.Instance.Fire ();
	}

	public void AttackUp() {
		GlobalData.Atck =false;
	}
	public void SoundLion() {
		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.LionAttack);
	}
}
