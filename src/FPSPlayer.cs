using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tiger's state in the play area. hitPoints is the 0 to 200 health kept in GlobalData.Helth,
/// which the health bar shows; the other values run from 0 to 1 and start full.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
	public static FPSPlayer Instance;

	public float hitPoints
	{
		get { return GlobalData.Helth; }
		set { GlobalData.Helth = value; }
	}

	public float Health_val = 1f;

	public float Energy_Val = 1f;

	public float Hungry_Val = 1f;

	public float Water_Val = 1f;

	public Image healthbar;

	public Slider EnergyBar;

	public Slider HungryBAr;

	void Awake ()
	{
		Instance = this;
	}
}
