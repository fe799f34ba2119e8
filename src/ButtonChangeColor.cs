/*
 * Steps a ball's texture color on click: Start caches the ball's TextureSwapper and the main
 * camera, and each Update runs the base raycast check, whose ButtonAction moves one color back for
 * left or forward for right.
 */
using UnityEngine;

public class ButtonChangeColor : Button {
    public enum buttonAction{left,right}
    public buttonAction button;
    public GameObject ball;

    TextureSwapper mTextureSwapper;

	// Use this for initialization
	void Start () 
    {
        mTextureSwapper = ball.GetComponent<TextureSwapper>();
        myCam = GameObject.Find("Main Camera").camera;
	}

	// Update is called once per frame
	void Update () {
        BaseUpdate();
	}

    protected override void ButtonAction()
    {
        switch (button)
        {
            case buttonAction.left:
                mTextureSwapper.SwitchColor(-1);
                break;
            case buttonAction.right:
                mTextureSwapper. SwitchColor(1);
                break;
                
            
        }
        
    }
}
