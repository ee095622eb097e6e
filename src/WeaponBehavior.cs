using UnityEngine;

/// <summary>
/// The tiger's attack, on the tiger itself: Fire kills the nearest wandering animal within reach.
/// </summary>
public class WeaponBehavior : MonoBehaviour
{
	public static WeaponBehavior Instance;

	float reach = 10f;

	void Awake ()
	{
		Instance = this;
	}

	public void Fire ()
	{
		Enemy nearest = null;
		foreach (Enemy animal in FindObjectsOfType<Enemy> ())
		{
			float distance = Vector3.Distance (animal.transform.position, transform.position);
			if (distance <= reach && (nearest == null || distance < Vector3.Distance (nearest.transform.position, transform.position)))
				nearest = animal;
		}
		if (nearest == null)
			return;
		GlobalData.kill++;
		// The body stops wandering, and DestoryBuffalo removes it three seconds later.
		Destroy (nearest);
		nearest.gameObject.AddComponent<DestoryBuffalo> ();
	}
}
