/*
 * Applies saved settings when the game scene starts. It keeps the screen awake, scales text sizes
 * to the screen width, picks the background material from the stored choice and mirrors the
 * controls for left-handed play.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ConfiguracionesGenerales : MonoBehaviour {

	public Text altura;
	public Text rotacion;
	public Text tracking;
	public Text score;
	public Text newRecord;
	public GameObject panel;
	public GameObject background;
	public GameObject derPressionButton;
	public GameObject leftPressionButton;
	public Material desertMaterial;
	public Material roomMaterial;
	public Material wallMaterial;

	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		rotacion.fontSize = getFontSize (14);
		altura.fontSize = getFontSize (14);
		tracking.fontSize = getFontSize (17);
		score.fontSize = getFontSize (45);
		newRecord.fontSize = getFontSize (33);
		// An unset key reads as an empty string, so the first run stores DESERT and the check
		// below applies it.
		if (PlayerPrefs.GetString(AjusteEnum.FONDO).Equals(string.Empty)) {
			PlayerPrefs.SetString(AjusteEnum.FONDO,AjusteEnum.DESERT);
		}
		if (PlayerPrefs.GetString(AjusteEnum.FONDO).Equals(AjusteEnum.DESERT)) {
			background.GetComponent<MeshRenderer>().material=desertMaterial;
		}
		if (PlayerPrefs.GetString(AjusteEnum.FONDO).Equals(AjusteEnum.ROOM)) {
			background.GetComponent<MeshRenderer>().material=roomMaterial;
		}
		if (PlayerPrefs.GetString(AjusteEnum.FONDO).Equals(AjusteEnum.WALL)) {
			background.GetComponent<MeshRenderer>().material=wallMaterial;
		}

		// The panel is flipped on x; the right button is reset to normal scale and the left one is
		// mirrored.
		if (PlayerPrefs.GetString (AjusteEnum.DIESTRO).Equals (AjusteEnum.FALSE)) {
			Vector3 mirror = new Vector3(-1,1,1);
			panel.transform.localScale=mirror;
			derPressionButton.transform.localScale=new Vector3(1,1,1);
			leftPressionButton.transform.localScale=mirror;
		}
	}

	/// <summary>
	/// Scales a size meant for a 261-pixel-wide screen, e.g. 14 at width 1080 becomes 58.
	/// </summary>
	int getFontSize(int defaultValue){
		return Convert.ToInt32 (defaultValue * Screen.width / 261d);
	}

}
