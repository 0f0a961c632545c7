using UnityEngine;

/// <summary>
/// On the bg_2 panel.
/// </summary>
public class Bg2Controller : MonoBehaviour
{
	public void CloseButton(bool playClick)
	{
		if (playClick)
		{
			SoundController.sound.Click();
		}
		base.gameObject.SetActive(false);
	}
}
