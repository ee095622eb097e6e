/*
 * Floats its object 2 units up over two seconds while fading Text and Icon to transparent, then
 * destroys the object when the move ends.
 */
using UnityEngine;

public class point2 : MonoBehaviour {

	public GameObject Text;
	public GameObject Icon;

	void DestoryFunc(){
		Destroy(gameObject);
	}



	// Use this for initialization
	void Start () {

		// The oncomplete entry names DestoryFunc as a string, so renaming that method would stop
		// the object from being destroyed.
		iTween.MoveTo(gameObject, iTween.Hash("y", transform.position.y + 2.0f,"time", 2.0f, "easetype", iTween.EaseType.easeOutCubic,"oncomplete","DestoryFunc"));
		iTween.FadeTo(Text.gameObject, iTween.Hash("a",0.0f, "time", 2.0f, "easetype", iTween.EaseType.easeOutCubic));
		iTween.FadeTo(Icon.gameObject, iTween.Hash("a",0.0f, "time", 2.0f, "easetype", iTween.EaseType.easeOutCubic));
	}
	

}
