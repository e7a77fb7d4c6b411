/*
 * On release, plays a click, closes the more-games view through its script and deactivates the
 * assigned object.
 */
using UnityEngine;

public class CloseButton : AVButtonScript {

	public SoundController soundControl;

	public GameObject closeObject;

	public moreGamesScript moreGamesScript;

	void Start () {
	
	}

	public override void MouseUp() {
		soundControl.PlayClipImmediatley(SoundController.ClipName.click);

		this.moreGamesScript.close ();
		closeObject.SetActive(false);
	}
}
