using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayController : MonoBehaviour
{
	public static GamePlayController gamePlayController;
	public MapController mapController;
	public PopupGame popupGame;
	public Text textMove;
	public bool isReceivingInput;
	public bool isShowBuyMove;
	private void Awake()
	{
		GamePlayController.gamePlayController = this;
	}
	public void UpdateMoveDisplay()
	{
		this.textMove.text = GameManager.MOVE.ToString();
	}
	/// <summary>
	/// Out of moves without a win, the game is lost: the first time, moves are offered for sale
	/// before the lose dialog. With moves left nothing happens.
	/// </summary>
	public IEnumerator CheckStateGame()
	{
		if (GameManager.MOVE <= 0 && !Contance.GAME_WIN)
		{
			Contance.GAME_LOSE = true;
			this.isReceivingInput = false;
			if (!this.isShowBuyMove)
			{
				this.isShowBuyMove = true;
				this.popupGame.BeforeLose();
			}
			else
			{
				this.popupGame.Lose();
			}
		}
		yield break;
	}
}
