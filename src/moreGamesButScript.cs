/*
 * One row of the more-games list: updateDisplay writes the title and description and picks a dark
 * or light background by parity, loadIcon downloads icon_url, and a tap opens url.
 */
using UnityEngine;
using System.Collections;

public class moreGamesButScript : AVButtonScript {

	public string title;
	public string description;
	public string icon_url;
	public string url;

	public tk2dTextMesh titleText;
	public tk2dTextMesh descriptionText;
	public tk2dSprite background;
	public Renderer icon;

	public void updateDisplay(bool even){
		titleText.text = title;
		titleText.Commit();
		descriptionText.text = description;
		descriptionText.Commit();

		background.SetSprite(even ? "row dark" : "row light");
	}

	public void loadIcon(){
		StartCoroutine(fetchIcon());
	}

	IEnumerator fetchIcon(){
		WWW fetcher = new WWW(icon_url);
		// Yielding the WWW suspends the coroutine until the download finishes, and only then is
		// its texture read.
		yield return fetcher;

		icon.material.mainTexture = fetcher.texture;
	}

	public override void MouseUp() {
		Application.OpenURL(url);
	}
}
