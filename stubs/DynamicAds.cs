// Stand-in for the ad service: the interstitial shows while its object is active.
using UnityEngine;

public class DynamicAds : MonoBehaviour
{
	public void Hide() => gameObject.SetActive(false);
}
