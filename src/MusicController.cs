/*
 * Holds the music AudioSource; Awake publishes the instance statically, and MusicOff and MusicOn
 * set its mute flag.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
	public static MusicController music;
	public AudioSource audioSource;
	private void Awake()
	{
		MusicController.music = this;
	}
	public void MusicOff()
	{
		this.audioSource.mute = true;
	}
	public void MusicOn()
	{
		this.audioSource.mute = false;
	}
}
