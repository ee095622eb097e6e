using UnityEngine;

/// <summary>
/// The tiger's movement in the play area; Redimg is the red warning image that a refill hides.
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
