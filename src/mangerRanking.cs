/*
 * Ranking screen. It runs ManagerPlayGame's platform calls in Awake and Start, loads the saved
 * scores through SaverDataFile, scales the texts and prints the scores from the highest index
 * down. The menu button, or the Android back key, returns to the menu scene.
 */
using UnityEngine;  
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class mangerRanking : MonoBehaviour {

	public Text ranckingTop, rancking2, rancking3, rancking4, rancking5, titulo;
	public Button menu;
	public int[] score;

	void Awake(){
		ManagerPlayGame.activePlataform ();
	}

	void Start () {
		ManagerPlayGame.silentStart ();
		score = new SaverDataFile ().load ();
		fontSize ();
		writeScore ();
		menu.onClick.AddListener (() => {
			SceneManager.LoadScene ("menu");
		});
	}

	private void writeScore(){
		// load returns either five zeros or at least five entries, so indexes 0–4 are always
		// present. Entries past index 4 are not shown.
		ranckingTop.text = "" + score [4];
		rancking2.text 	 = "" + score [3];
		rancking3.text 	 = "" + score [2];
		rancking4.text 	 = "" + score [1];
		rancking5.text 	 = "" + score [0];
	}


	private void fontSize(){
		ranckingTop.fontSize 	= getFontSize (17);
		rancking2.fontSize 		= getFontSize (17);
		rancking3.fontSize 		= getFontSize (17);
		rancking4.fontSize 		= getFontSize (17);
		rancking5.fontSize 		= getFontSize (17);
		titulo.fontSize 		= getFontSize (75);
	}

	// Update is called once per frame
	void Update () {

		if (Application.platform == RuntimePlatform.Android ) {
			if(Input.GetKeyDown (KeyCode.Escape)){
				SceneManager.LoadScene ("menu");
			}
		}
	}

	private int getFontSize(int defaultValue){
		
		return Convert.ToInt32 (defaultValue * Screen.width / 261.0);
	}

}
