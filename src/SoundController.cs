/*
 * Plays the click and win-star clips once each on one AudioSource, which prints nothing while
 * muted, and mutes or unmutes it. Awake publishes the instance statically, so the source and clips
 * must be assigned before other code calls through it.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public static SoundController sound;
	public AudioSource audioSource;
	public AudioClip click;
	public AudioClip winStar;
	private void Awake()
	{
		SoundController.sound = this;
	}
	public void Click()
	{
		this.audioSource.PlayOneShot(this.click);
	}
	public void WinStarSoundPlay()
	{
		this.audioSource.PlayOneShot(this.winStar);
	}
	public void SoundOff()
	{
		this.audioSource.mute = true;
	}
	public void SoundOn()
	{
		this.audioSource.mute = false;
	}
}
