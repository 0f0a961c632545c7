using UnityEngine;

/// <summary>
/// On the coin panel.
/// </summary>
public class CoinController : MonoBehaviour
{
	/// <summary>
	/// Slides the panel up off screen, where the pause dialog goes, and hides it when the slide ends.
	/// </summary>
	public void MoveUp()
	{
		iTween.MoveTo(base.gameObject,iTween.Hash(new object[]{"position",new Vector3(0f,11f,0f),"time",0.25f,"easetype",iTween.EaseType.linear,"oncomplete","Hide"}));
	}
	private void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
