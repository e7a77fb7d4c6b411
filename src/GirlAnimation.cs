/*
 * Keeps exactly one of three girl poses active: working while the boss is on screen, relaxed
 * otherwise, or fired, by setting each pose object's active flag.
 */
using UnityEngine;

public class GirlAnimation : MonoBehaviour 
{
	public GameObject RelaxedGirl;
	public GameObject WorkingGirl;
	public GameObject FiredGirl;

	public void SetBossIsOnScreen(bool onScreen) 
	{
		ShowPose(onScreen ? WorkingGirl : RelaxedGirl);
	}

	public void ShowGirlFired() 
	{
		ShowPose(FiredGirl);
	}

	void ShowPose(GameObject pose) 
	{
		RelaxedGirl.SetActive(pose == RelaxedGirl);
		WorkingGirl.SetActive(pose == WorkingGirl);
		FiredGirl.SetActive(pose == FiredGirl);
	}
}
