/*
 * Scales the loading label's font to the screen width, then loads the cubos scene once it has
 * fully streamed.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Loading : MonoBehaviour {

	public Text loading;


	void Start(){
		loading.fontSize = getFontSize (44);
	}
	// Update is called once per frame
	void Update () {
		if (Application.GetStreamProgressForLevel ("cubos") == 1) {
			SceneManager.LoadScene ("cubos");
		}
	}

	private int getFontSize(int defaultValue) {
		// The size scales linearly with width: 44 at 261 pixels wide, and 88 at 522 pixels (44 *
		// 522 / 261).
		return Convert.ToInt32(defaultValue * Screen.width / 261d);
	}
}
