/*
 * Hides the interstitial ad on release and shows the fade layer only while this button is enabled.
 */
using UnityEngine;

public class CloseInterstitialButton : AVButtonScript 
{
	public DynamicAds IntersitialAd;


	public GameObject FadeLayer;

	public override void MouseUp()
	{
		IntersitialAd.Hide();
	}

	void OnEnable() 
	{
		FadeLayer.SetActive(true);
	}

	void OnDisable() 
	{
		FadeLayer.SetActive(false);
	}
}
