/*
 * Plays effects and music on separate sources; an effect is chosen by indexing clips with its
 * ClipName, so the array must follow the enum's order.
 */
using UnityEngine;

public class SoundController : MonoBehaviour 
{
	public enum ClipName { click, firedBoss }

	public AudioSource effectsSource;
	public AudioSource musicSource;

	public AudioClip[] clips;
	public AudioClip menuMusic;

	public void PlayClipImmediatley(ClipName clipName) 
	{
		effectsSource.clip = clips[(int)clipName];
		effectsSource.Play();
	}

	public void PlayMenuMusic() 
	{
		musicSource.clip = menuMusic;
		musicSource.Play();
	}
}
