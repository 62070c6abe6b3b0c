/*
 * Clears the attached Text on Awake, then a coroutine re-adds its original string one character
 * per 0.1 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextTypeEffect : MonoBehaviour {

	private Text txt;
	private string story;


	void Awake () {
		txt = GetComponent<Text>();
		story = txt.text;
		txt.text = string.Empty;
		StartCoroutine("PlayText");
	}

	IEnumerator PlayText () {
		foreach (char c in story) {
			txt.text += c;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
