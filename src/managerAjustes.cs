/*
 * Settings screen. Start reads language, sound and handedness from PlayerPrefs and draws the flag
 * opacity, sound sprite and hand label. Each button writes one preference and reloads the
 * "ajustes" scene, so the next Start redraws everything with the new value. On Android the back
 * key returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class managerAjustes : MonoBehaviour {

	public Button menu, espanol, ingles, sonido;
	public Sprite springSoundOff;
	public Button diestro;
	public Text diestroText;

	private bool spanishIdiom ;

	// Use this for initialization
	void Start () {
		// Anything other than the Spanish value, including an unset key, counts as English.
		if (PlayerPrefs.GetString (AjusteEnum.IDIOMA).Equals (AjusteEnum.ESPANOL)) {
			spanishIdiom = true;
		} else {
			spanishIdiom = false;
		}
		changeColorFlags ();
		changeSpriteSound ();
		changeSpriteHand ();

		menu.onClick.AddListener(()=>{
			SceneManager.LoadScene("menu");
		});
		espanol.onClick.AddListener(()=>{
			PlayerPrefs.SetString (AjusteEnum.IDIOMA, AjusteEnum.ESPANOL);
			SceneManager.LoadScene("ajustes");
		});
		ingles.onClick.AddListener(()=>{
			PlayerPrefs.SetString (AjusteEnum.IDIOMA, AjusteEnum.INGLES);
			SceneManager.LoadScene("ajustes");
		});
		diestro.onClick.AddListener(()=>{
			if(isDiestro()){
				PlayerPrefs.SetString (AjusteEnum.DIESTRO, AjusteEnum.FALSE);
			}else{
				PlayerPrefs.SetString (AjusteEnum.DIESTRO, AjusteEnum.TRUE);	
			}
			SceneManager.LoadScene("ajustes");
		});
		sonido.onClick.AddListener(()=>{
			// Only a stored FALSE counts as off, so with no stored value the first press writes
			// FALSE.
			if(isSoundOff()){
				PlayerPrefs.SetString (AjusteEnum.SOUND, AjusteEnum.TRUE);
			}else{
				PlayerPrefs.SetString (AjusteEnum.SOUND, AjusteEnum.FALSE);	
			}
			SceneManager.LoadScene("ajustes");
		});
	}

	private bool isSoundOff(){
		return PlayerPrefs.GetString (AjusteEnum.SOUND).Equals (AjusteEnum.FALSE);	
	}

	private static bool isDiestro(){
		// Only a stored TRUE counts as right-handed; an unset key reads as left-handed.
		return PlayerPrefs.GetString (AjusteEnum.DIESTRO).Equals (AjusteEnum.TRUE);	
	}

	private void changeSpriteSound(){
		if (isSoundOff()) {
			sonido.image.sprite = springSoundOff;	
		}
	}

	private void changeSpriteHand(){
		diestroText.fontSize = getFontSize (40);
		if(isDiestro()){
			if (spanishIdiom) {
				diestroText.text = AjusteEnum.RIGHT_HANDED.espanol;
			} else {
				diestroText.text = AjusteEnum.RIGHT_HANDED.ingles;
			}
		}else{
			// Mirrors the button horizontally for the left-handed state.
			diestro.transform.localScale = new Vector3 (-1f, 1f, 1f);	
			if (spanishIdiom) {
				diestroText.text = AjusteEnum.LEFT_HANDED.espanol;
			} else {
				diestroText.text = AjusteEnum.LEFT_HANDED.ingles;
			}
		}
	}


	private void changeColorFlags(){
		// The unselected language flag is shown at half opacity; no stored language, shown in
		// English, dims the Spanish flag.
		if (!spanishIdiom) {
			Color c = espanol.image.color;
			c.a = 0.5f;
			espanol.image.color = c;
		} else {
			Color c = ingles.image.color;
			c.a = 0.5f;
			ingles.image.color = c;
		}
	}

	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown (KeyCode.Escape)){
				SceneManager.LoadScene("menu");
			}
		}
	}

	private int getFontSize(int defaultValue){
		
		// For example, 40 on a 720 px wide screen gives 28800 / 261.0 ≈ 110.3, which becomes 110.
		return Convert.ToInt32 (defaultValue * Screen.width / 261.0);
	}

}
