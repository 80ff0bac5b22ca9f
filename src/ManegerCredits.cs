/*
 * Credits screen. Start reads the stored language to choose the Spanish or English link caption
 * and scales two texts to the screen width. It then wires one button to reload the menu scene and
 * another to open an external web page.
 */
using UnityEngine;  
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class ManegerCredits : MonoBehaviour {

	public Button menu;
	public Button webPage;
	public Text webPageText;
	public Text producciones;
	private string idioma;

	// Use this for initialization
	void Start () {
		idioma = PlayerPrefs.GetString (AjusteEnum.IDIOMA);
		webPageText.fontSize = getFontSize (33);
		producciones.fontSize = getFontSize (33);
		if (idioma.Equals (AjusteEnum.ESPANOL)) {
			webPageText.text = AjusteEnum.WEB_PAGE.espanol;
		} else {
			webPageText.text = AjusteEnum.WEB_PAGE.ingles;
		}

		menu.onClick.AddListener (() => {
			SceneManager.LoadScene ("menu");
		});

		webPage.onClick.AddListener (() => {
			Application.OpenURL ("http://studio.example/");
		});
	}
	
	// Update is called once per frame
	void Update () {

	}

	private int getFontSize(int defaultValue){
		
		// The int product is divided by a double, so the result is rounded. For example, 33 on a
		// 720 px wide screen gives 23760 / 261.0 ≈ 91.03, which becomes 91.
		return Convert.ToInt32 (defaultValue * Screen.width / 261.0);
	}

}
