/*
 * Shows debug text on a TextMesh. SetText puts new text in front of what is already shown, and a
 * coroutine clears the mesh one second later unless newer text has replaced it.
 */
using UnityEngine;
using System.Collections;

public class DebugDisplay : MonoBehaviour {

	void Awake()
	{
		renderer.material.mainTexture.filterMode = FilterMode.Point;
		GetComponent<TextMesh>().text = "DEBUG TEXT";
	}
		
	public void SetText(string text_)
	{
		string oldText = GetComponent<TextMesh>().text;
		StartCoroutine(SetTextHelper(text_ + " " + oldText));
	}
	
	private IEnumerator SetTextHelper(string text_)
	{
		GetComponent<TextMesh>().text = text_;
		yield return new WaitForSeconds(1.0f);
		if(GetComponent<TextMesh>().text != text_)
		{
			yield break;
		}
		GetComponent<TextMesh>().text = string.Empty;
	}
}
