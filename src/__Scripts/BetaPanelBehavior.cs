/*
 * Makes this panel fully visible at start in beta builds.
 */
using UnityEngine;

public class BetaPanelBehavior : MonoBehaviour 
{

	public void Start () 
	{
		
		if (LoadingScreenBehavior.Instance.isBetaBuild)
		{
			GetComponent<UIPanel>().alpha = 1f;
		}

	}

}
