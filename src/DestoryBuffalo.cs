/*
 * Removes its attached game object three seconds after the scene starts it.
 */
using UnityEngine;
using System.Collections;

public class DestoryBuffalo : MonoBehaviour {

	void Start () {
		StartCoroutine(DeadAnimal());
	}

	IEnumerator DeadAnimal() {
		yield return new WaitForSeconds(3.0f);
		Destroy(this.gameObject);
	}
}
