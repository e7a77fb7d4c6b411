/*
 * Drives a boss that walks on in two animation legs, stops to look, and fires the player if the
 * task panel is open when the look begins. WalkAnimationOneFinished ends the first leg: an open
 * panel triggers the fired sequence, otherwise ResumeRestOfWalk plays the second leg after two
 * seconds. WalkAnimationTwoFinished hides the alert, and RestartWalkAnimation waits a random time
 * before the next first leg. The beenFired flag, shared with the coroutines, stops a pending
 * second leg once the player is fired.
 */
using UnityEngine;
using System.Collections;

public class BossAnimation : MonoBehaviour 
{
	public SoundController soundControl;
	public PointsController pointControl;
	public TaskHandler taskHandler;
	public GirlAnimation GirlAnim;

	public Animation WalkAnimation;
	public Animation BobbleAnimation;

	public GameObject lookObject;
	public GameObject alertObject;

	public bool BossIsWatching;

	public GameObject GameOver;
	public GameObject GameLayer;
	public GameObject MainBoss;
	public GameObject FiredBoss;

	private bool beenFired;

	public float BossMinOffScreenTime = 6.0f;
	public float BossMaxOffScreenTime = 17.0f;

	public void BeginWalk () 
	{
		BossIsWatching = false;
		beenFired = false;
		WalkAnimation.Play("BossWalk1");
		BobbleAnimation.Play("WalkBobble");
		alertObject.SetActive(true);
	}

	public void BossHasCaughtEmployee() 
	{
		soundControl.PlayClipImmediatley(SoundController.ClipName.firedBoss);
	
		MainBoss.gameObject.SetActive(false);
		FiredBoss.gameObject.SetActive(true);
		beenFired = true;

		taskHandler.SetPanelEnabled(false);
		GirlAnim.ShowGirlFired();

		StartCoroutine(ShowDelayedGameOver());
	}

	/// <summary>
	/// Waits two seconds so the fired boss and girl stay visible before the game layer is swapped
	/// for the game-over screen.
	/// </summary>
	IEnumerator ShowDelayedGameOver() 
	{
		yield return new WaitForSeconds(2.0f);

		pointControl.CompleteGame(false);
		GameLayer.SetActive(false);
		GameOver.SetActive(true);
		soundControl.PlayMenuMusic();

	}

	public void RestartGame() 
	{
		GirlAnim.SetBossIsOnScreen(false);
		MainBoss.gameObject.SetActive(true);
		FiredBoss.gameObject.SetActive(false);

		taskHandler.ResetTasks();

		BossIsWatching = false;
		beenFired = false;

		lookObject.SetActive(false);

		WalkAnimation.Play("BossWalk1");
		BobbleAnimation.Play("WalkBobble");
	}
	public void WalkAnimationOneFinished() 
	{
		BobbleAnimation.Stop("WalkBobble");

		lookObject.SetActive(true);
		BossIsWatching = true;

		if(taskHandler.GetTaskPanelShowing()) 
		{
			taskHandler.CloseTaskPanel();

			BossHasCaughtEmployee();
		}
		else 
		{
			StartCoroutine(ResumeRestOfWalk());
		}
		
	}

	public void WalkAnimationTwoFinished() 
	{

		GirlAnim.SetBossIsOnScreen(false);

		StartCoroutine(RestartWalkAnimation());

		alertObject.SetActive(false); 

	}

	IEnumerator ResumeRestOfWalk() 
	{
		yield return new WaitForSeconds(2.0f);

		// Skips resuming if the player was fired during the two-second look, so the second leg
		// never plays over the fired state.
		if(!beenFired) 
		{
			BossIsWatching = false;
			lookObject.SetActive(false);

			if(WalkAnimation.isPlaying) 
			{
				WalkAnimation.Stop();
			}

			// Rewinds both clips so the second leg and the bobble start from their beginning, not
			// from a leftover time.
			WalkAnimation["BossWalk2"].time = 0.0f;
			BobbleAnimation["WalkBobble"].time = 0.0f;

			WalkAnimation.Play("BossWalk2");
			if(!BobbleAnimation.IsPlaying("WalkBobble")) 
			{
				BobbleAnimation.Play("WalkBobble");
			}
		}
	}

	IEnumerator RestartWalkAnimation() 
	{
		// Float Random.Range includes both ends, so with the defaults the boss stays off screen
		// for 6 to 17 seconds.
		float randomTime = Random.Range(BossMinOffScreenTime,BossMaxOffScreenTime);

		Debug.Log("Restarting walk animation in seconds: " + randomTime);

		yield return new WaitForSeconds(randomTime);

		GirlAnim.SetBossIsOnScreen(true);

		if(WalkAnimation.isPlaying) 
		{
			WalkAnimation.Stop();
		}

		alertObject.SetActive(true);

		WalkAnimation.Play("BossWalk1");

	}
}
