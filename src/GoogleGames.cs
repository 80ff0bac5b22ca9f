/*
 * Menu for online achievements and leaderboards. Its buttons call ManagerPlayGame or return to the
 * menu scene. Labels scale with the screen width, and Spanish is used when the saved language is
 * ESPANOL.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoogleGames : MonoBehaviour
{
	
	public Text  rankingsText;
	public Text  achievemntsText;
	public Button archievements;
	public Button rankings;
	public Button menu;
	bool spanish ;
		
	void Start () {
		if(PlayerPrefs.GetString(AjusteEnum.IDIOMA).Equals(AjusteEnum.ESPANOL)){
			spanish=true;
		}
		archievements.onClick.AddListener (() => {
			ManagerPlayGame.showAchievements();
		});
		rankings.onClick.AddListener (() => {
			ManagerPlayGame.showLeaderboard();
		});
		menu.onClick.AddListener (() => {
			SceneManager.LoadScene("menu");
		});
		rankingsText.fontSize = getFontSize (30);
		achievemntsText.fontSize = getFontSize (30);
		writeInChoseenIdiom ();
	}

	/// <summary>
	/// Only the achievements label is replaced; the rankings label keeps its scene text in Spanish
	/// too.
	/// </summary>
	void writeInChoseenIdiom(){
		if (spanish) {
			achievemntsText.text=AjusteEnum.LOGROS.espanol;
	
		}
	}

	int getFontSize(int defaultValue){
		return Convert.ToInt32 (defaultValue * Screen.width / 261d);
	}
	
	// Update is called once per frame
	void Update () {

	}
	

}
