/*
 * Starts the game-state check as a coroutine when no moves remain.
 */
using UnityEngine;

public class MapController : MonoBehaviour
{
	public void NoMoreMove()
	{
		base.StartCoroutine(GamePlayController.gamePlayController.CheckStateGame());
	}
}
