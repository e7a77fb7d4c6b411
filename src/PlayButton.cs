/*
 * Hides its parent screen, shows the game layer, then either restarts the game or starts the boss
 * walking.
 */
using UnityEngine;

public class PlayButton : AVButtonScript 
{
	public GameObject GameLayer;
	public BossAnimation bossAnim;
	public bool restartGame;

	public override void MouseUp() 
	{
		transform.parent.gameObject.SetActive(false);
		GameLayer.SetActive(true);

		if(restartGame) 
		{
			bossAnim.RestartGame();
		}
		else 
		{
			bossAnim.BeginWalk();
		}
	}
}
