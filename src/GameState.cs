/*
 * Static fields hold game-wide settings and per-player data that any script can read or write
 * without a reference to this component, and their values are shared by every scene that is
 * loaded. ResetParameters puts each field back to its starting value.
 */
using UnityEngine;

public class GameState : MonoBehaviour 
{
	public static bool pauseIsOn = false;
	public static int practiceLevel = -1;
	public static bool gameIsOver = false;
    public static bool practiceOverScreenIsOn = false;
    public static bool[] ExtraRoundUnlocked = new bool[4]; //has the player unlock the extra round, new Par or new world
    public enum Colors
    {
        blu,green,purple,red
    };
    //Multiplayer game programming
    public static int currentPlayer = 1;
    public static int numberOfPlayers = 1;
    public static int[] totScore = new int[4];
    public static bool[] thisPlayersGameIsOver = new bool[4];
    public static Colors[] ballColor = new Colors[4];
    //Name
    public static string playerName = "AAA";

    public static void ResetParameters()
    {
        pauseIsOn = false;
        practiceLevel = -1;
        gameIsOver = false;
        practiceOverScreenIsOn = false;
        // Fresh arrays are assigned rather than cleared in place, so a script still holding the
        // old array keeps its old values.
        ExtraRoundUnlocked = new bool[4];
        currentPlayer = 1;
        numberOfPlayers = 1;
        totScore = new int[4];
        thisPlayersGameIsOver = new bool[4];
        ballColor = new Colors[4];
        playerName = "AAA";
    }
}
