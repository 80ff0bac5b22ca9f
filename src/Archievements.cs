/*
 * Shows the achievement screen. It reads the saved score table and takes index 4 as the best
 * score. Every medal whose threshold (450, 700, 900, 1100, 1200) that score has not reached is
 * faded to the shared brown at alpha 0.49. Label sizes scale with screen width, and the menu
 * button returns to the menu scene.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Archievements : MonoBehaviour {

	public Button menu;
	public Image imagen450;
	public Image imagen700;
	public Image imagen900;
	public Image imagen1100;
	public Image imagen1200;
	public Text _450;
	public Text _700;
	public Text _900;
	public Text _1100;
	public Text _1200;

	int score;
	public static float UNLOCK_ALFA = 0.49f;
	// Use this for initialization
	void Start () {
		int[] savedScore = new SaverDataFile ().load ();
		score=savedScore [4];
		menu.onClick.AddListener (() => {
			UnityEngine.SceneManagement.SceneManager.LoadScene("menu",UnityEngine.SceneManagement.LoadSceneMode.Single);
		});
		changeFontSize ();
		Color brown = AjusteEnum.BROWN;
		Color brownUnlock = new Color (brown.r, brown.g, brown.b, UNLOCK_ALFA);
		changeColor (brownUnlock);
	}

	/// <summary>
	/// Each threshold is checked on its own, so a best score of 800 fades the 900, 1100 and 1200
	/// medals and leaves 450 and 700 as they are.
	/// </summary>
	void changeColor(Color brownUnlock){
		if (score < 450) {
			_450.color = brownUnlock;
			imagen450.color = brownUnlock;
		} 
		if (score < 700) {
			_700.color = brownUnlock;
			imagen700.color = brownUnlock;
		} 
		if (score < 900) {
			_900.color = brownUnlock;
			imagen900.color = brownUnlock;
		} 
		if (score < 1100) {
			_1100.color = brownUnlock;
			imagen1100.color = brownUnlock;
		} 
		if (score < 1200) {
			_1200.color = brownUnlock;
			imagen1200.color = brownUnlock;
		}
	}

	void changeFontSize(){
		_450.fontSize = getFontSize (33);
		_700.fontSize = getFontSize (33);
		_900.fontSize = getFontSize (33);
		_1100.fontSize = getFontSize (33);
		_1200.fontSize = getFontSize (33);
	}

	/// <summary>
	/// Scales a size meant for a 261-pixel-wide screen, e.g. 33 at width 1080 gives 33*1080/261 ≈
	/// 136.6, rounded to 137.
	/// </summary>
	int getFontSize(int defaultValue){
		return Convert.ToInt32 (defaultValue * Screen.width / 261d);
	}
	// Update is called once per frame
	void Update () {
	}
}
