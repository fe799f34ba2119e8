using UnityEngine;

// the leaderboard: the four best scores that the game keeps in PlayerPrefs
public class LBManager : MonoBehaviour 
{
	// returns the text of row i (0..3): rank, name and total score
	public string GetEntry(int i)
	{
		string playerName = PlayerPrefs.GetString("LBName" + i.ToString(), "AAA");
		int score = PlayerPrefs.GetInt("LBScore" + i.ToString(), 0);
		
		return (i+1).ToString() + ". " + playerName + "   " + score.ToString();
	}
}
