/*
 * Hides the previous screen, shows the close button, then fills and opens the more-games list.
 */
using UnityEngine;

public class MoreGamesButton : AVButtonScript 
{
	public moreGamesScript moreGames;
	public GameObject closeButton;

	public override void MouseUp() 
	{
		moreGames.prevScreen.SetActive(false);
		closeButton.SetActive(true);

		moreGames.initDisplay();
		moreGames.open();
	}
}
