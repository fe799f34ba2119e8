using UnityEngine;

// changes the ball colour of one player on the colour picker
public class TextureSwapper : MonoBehaviour {
	public int playerNumber;                            // the player whose colour this picker sets (1..4)
	public Texture2D[] mTexture = new Texture2D[4];     // stores all the ball textures, indexed by colour
	
	// moves the colour one step (-1 or 1) through GameState.Colors, wrapping at both ends
	public void SwitchColor(int step)
	{
		int numberOfColors = System.Enum.GetValues(typeof(GameState.Colors)).Length;
		int colornum = ((int)GameState.ballColor[playerNumber - 1] + step + numberOfColors) % numberOfColors;
		
		GameState.ballColor[playerNumber - 1] = (GameState.Colors)colornum;
		renderer.material.SetTexture("_MainTex", mTexture[colornum]);
	}
}
