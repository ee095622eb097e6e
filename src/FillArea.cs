using UnityEngine;
using UnityEngine.UI;

public class FillArea : MonoBehaviour 
{

	#region Public Variables

    public Image progress;

	#endregion
    float HelthValTemp = 200;
	#region MonoBehaviour

	void Start () 
	{
        progress.fillAmount = 1f;
	}

    void FixedUpdate()
    {

        // Health 200 gives a full bar; e.g. 100 gives 100 / 100 / 2 = 0.5.
        HelthValTemp = (GlobalData.Helth) / 100f / 2f;

        progress.fillAmount = (float)HelthValTemp;

	}
	#endregion
}
