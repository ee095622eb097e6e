using UnityEngine;

/// <summary>
/// The tiger's walker in the play area; Redimg is its red warning image, which a refill hides.
/// </summary>
public class FPSRigidBodyWalker : MonoBehaviour
{
	public static FPSRigidBodyWalker Instance;

	public GameObject Redimg;

	void Awake ()
	{
		Instance = this;
	}
}
