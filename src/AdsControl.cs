/*
 * Publishes the awakened instance statically, carrying an AddCoins reward helper.
 */
using UnityEngine;

public class AdsControl : MonoBehaviour
{
	public static AdsControl instance;
	public AddCoins addCoins = new AddCoins();
	private void Awake()
	{
		AdsControl.instance = this;
	}
}
