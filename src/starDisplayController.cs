/*
 * Reads a saved star count for each of fifteen levels from PlayerPrefs once, in Start, and swaps
 * that level's Image sprite to one of four star graphics. Keys Str1 to Str15 map one-to-one onto
 * LV1 to LV15, and a stored 0, 1, 2 or 3 picks star0 to star3. Nothing in this class writes those
 * keys, so the values must already be saved when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class starDisplayController : MonoBehaviour {

	/// <summary>
	/// Sprites chosen by star count: star0 for a stored 0 up to star3 for a stored 3.
	/// </summary>
	public Sprite star0;
	public Sprite star1;
	public Sprite star2;
	public Sprite star3;


	/// <summary>
	/// Level slots. Each must be assigned and carry an Image component, because Start calls
	/// GetComponent&lt;Image&gt;() on it and sets sprite directly; a missing one raises an
	/// exception that ends Start and leaves later levels unchanged.
	/// </summary>
	public GameObject LV1;
	public GameObject LV2;
	public GameObject LV3;
	public GameObject LV4;

	public GameObject LV5;
	public GameObject LV6;
	public GameObject LV7;
	public GameObject LV8;

	public GameObject LV9;
	public GameObject LV10;
	public GameObject LV11;
	public GameObject LV12;

	public GameObject LV13;
	public GameObject LV14;
	public GameObject LV15;

	// Use this for initialization
	void Start () {
	


		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a level with no record
		// reaches the last branch and shows star0. A value outside 0 to 3, such as 4 or -1,
		// matches no branch and leaves the sprite set in the scene.
		if(PlayerPrefs.GetInt("Str1")==1){

			LV1.GetComponent<Image>().sprite=star1;
			// Only level 1 writes a console message; the other fourteen blocks assign silently.
			print("Star01");
		}else if(PlayerPrefs.GetInt("Str1")==2){
			LV1.GetComponent<Image>().sprite=star2;
			print("Star02");
		}else if(PlayerPrefs.GetInt("Str1")==3){
			LV1.GetComponent<Image>().sprite=star3;
			print("Star03");
		}else if(PlayerPrefs.GetInt("Str1")==0){
			LV1.GetComponent<Image>().sprite=star0;
			print("Star00");
		}


		// This is the same four-way mapping as level 1. Each condition reads the key again, so a
		// stored 2 is read twice before star2 is applied.
		if(PlayerPrefs.GetInt("Str2")==1){
			
			LV2.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str2")==2){
			LV2.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str2")==3){
			LV2.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str2")==0){
			LV2.GetComponent<Image>().sprite=star0;

		}

		if(PlayerPrefs.GetInt("Str3")==1){
			
			LV3.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str3")==2){
			LV3.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str3")==3){
			LV3.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str3")==0){
			LV3.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str4")==1){
			
			LV4.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str4")==2){
			LV4.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str4")==3){
			LV4.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str4")==0){
			LV4.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str5")==1){
			
			LV5.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str5")==2){
			LV5.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str5")==3){
			LV5.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str5")==0){
			LV5.GetComponent<Image>().sprite=star0;
			
		}

	


		// Levels 6 to 15 follow the same pattern; only the key suffix and the target field change.
		if(PlayerPrefs.GetInt("Str6")==1){
			
			LV6.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str6")==2){
			LV6.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str6")==3){
			LV6.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str6")==0){
			LV6.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str7")==1){
			
			LV7.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str7")==2){
			LV7.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str7")==3){
			LV7.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str7")==0){
			LV7.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str8")==1){
			
			LV8.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str8")==2){
			LV8.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str8")==3){
			LV8.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str8")==0){
			LV8.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str9")==1){
			
			LV9.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str9")==2){
			LV9.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str9")==3){
			LV9.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str9")==0){
			LV9.GetComponent<Image>().sprite=star0;
			
		}


		// Key names use the plain decimal level number with no padding, so level 10 reads Str10.
		if(PlayerPrefs.GetInt("Str10")==1){
			
			LV10.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str10")==2){
			LV10.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str10")==3){
			LV10.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str10")==0){
			LV10.GetComponent<Image>().sprite=star0;
			
		}

		if(PlayerPrefs.GetInt("Str11")==1){
			
			LV11.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str11")==2){
			LV11.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str11")==3){
			LV11.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str11")==0){
			LV11.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str12")==1){
			
			LV12.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str12")==2){
			LV12.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str12")==3){
			LV12.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str12")==0){
			LV12.GetComponent<Image>().sprite=star0;
			
		}
		

		if(PlayerPrefs.GetInt("Str13")==1){
			
			LV13.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str13")==2){
			LV13.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str13")==3){
			LV13.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str13")==0){
			LV13.GetComponent<Image>().sprite=star0;
			
		}


		if(PlayerPrefs.GetInt("Str14")==1){
			
			LV14.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str14")==2){
			LV14.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str14")==3){
			LV14.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str14")==0){
			LV14.GetComponent<Image>().sprite=star0;
			
		}


		// This is the last block. A sixteenth level would need a new LV field, a new Str key and
		// another copy of this block, since no loop or array ties them together.
		if(PlayerPrefs.GetInt("Str15")==1){
			
			LV15.GetComponent<Image>().sprite=star1;
		}else if(PlayerPrefs.GetInt("Str15")==2){
			LV15.GetComponent<Image>().sprite=star2;
		}else if(PlayerPrefs.GetInt("Str15")==3){
			LV15.GetComponent<Image>().sprite=star3;
		}else if(PlayerPrefs.GetInt("Str15")==0){
			LV15.GetComponent<Image>().sprite=star0;
			
		}
	


	}
}
