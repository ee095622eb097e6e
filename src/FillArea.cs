/*
 * Shows GlobalData.Helth as a UI image fill each physics step, so a Helth of 100 fills half and a
 * Helth of 200 fills it completely.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillArea : MonoBehaviour 
{

	#region Public Variables

    public Image progress;

	#endregion
	#region MonoBehaviour

	void Start () 
	{
        progress.fillAmount = 1f;
	}

    void FixedUpdate()
    {

        progress.fillAmount = GlobalData.Helth / 100f / 2f;

	}
	#endregion
}
