/*
 * Answers turn-order questions for a level by scanning GameState.thisPlayersGameIsOver, where
 * players are numbered 1 to numberOfPlayers and index j-1 holds player j. The next-player searches
 * look only above currentPlayer and never wrap around to player 1.
 */
using UnityEngine;

public class MultiplayerManager : MonoBehaviour {
	
	public MultiplayerManager()
	{}
	
	public bool AnybodyStillPlaying()
	{
		for(int j = 1; j <= GameState.numberOfPlayers; j++)
		{ 
			//upon receipt of the ResetLevelEvent, if anybody is still playing, then not all players are done
			if(GameState.thisPlayersGameIsOver[j-1] == false)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns the lowest-numbered player whose game is not over, or -1 if every game is over.
	/// </summary>
	public int NextLevelFirstPlayer()
	{
		for(int j = 1; j <= GameState.numberOfPlayers; j++)
		{ 
			if(GameState.thisPlayersGameIsOver[j-1] == false)
				return j;
		}
		return -1;
	}
	
	public bool IsThereAnotherPlayerForThisLevel()
	{
		if(GameState.currentPlayer < GameState.numberOfPlayers)
		{
			int nextPlayer;
			for(nextPlayer = GameState.currentPlayer+1; nextPlayer <= GameState.numberOfPlayers; nextPlayer++)
			{
				if(GameState.thisPlayersGameIsOver[nextPlayer-1] == false)
					return true;
			}
			return false;
		}
		return false;
	}
	
	public int WhoIsNextForThisLevel()
	{
		if(GameState.currentPlayer < GameState.numberOfPlayers)
		{
			for(int j = GameState.currentPlayer+1; j <= GameState.numberOfPlayers; j++)
			{
				if(GameState.thisPlayersGameIsOver[j - 1] == false)
					return j;
			}
			return -1;
		}
		return -1;
	}
	
	
	/// <summary>
	/// Runs the same search as WhoIsNextForThisLevel but also sets GameState.currentPlayer to the
	/// player it finds. On false, currentPlayer stays unchanged.
	/// </summary>
	public bool MoveToNextPlayer()
	{
		if(GameState.currentPlayer < GameState.numberOfPlayers)
		{
			int nextPlayer;
			for(nextPlayer = GameState.currentPlayer+1; nextPlayer <= GameState.numberOfPlayers; nextPlayer++)
			{
				if(GameState.thisPlayersGameIsOver[nextPlayer-1] == false)
				{
					GameState.currentPlayer = nextPlayer;
					return true;
				}
			}
			return false;
		}
		return false;
	}
	
}
