/*
 * Central state for the main game: score table, language, mute, the active flag, sounds, and the
 * list of recent blocks that decides whether a landing counts. Start loads saved scores and
 * preferences and sets every "fichas" block's mass to 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class Estados : SuperEstados{
	public SaverDataFile dataFile;
	public int[] savedScore;
	public static string NOTHING=string.Empty;
	private int key;
	private int _puntuacion;
	public bool spanish;
	private bool _mute;
	public AudioSource audioSourceWiner;
	public AudioSource audioSourceLost;
	/// <summary>
	/// Static, so the selected name is shared by every instance.
	/// </summary>
	private static string selectedFicha=NOTHING;
	private bool active;
	public List<string> ultimasFichas= new List<string>();
	public List<string> primeras3Fichas= new List<string>();
	/// <summary>
	/// Setting this also stores the choice in PlayerPrefs, so muting persists between sessions.
	/// </summary>
	public bool mute {
		get {
			return _mute;
		}
		set {
			_mute = value;
			if (_mute) {
				PlayerPrefs.SetString (AjusteEnum.SOUND,AjusteEnum.FALSE);
			} else {
				PlayerPrefs.SetString(AjusteEnum.SOUND,AjusteEnum.TRUE);
			}
		}
	}

	void Start(){
		dataFile = new SaverDataFile();
		savedScore = dataFile.load ();
		if (PlayerPrefs.GetString(AjusteEnum.SOUND).Equals(AjusteEnum.FALSE)) {
			mute=true;
		}
		if(PlayerPrefs.GetString(AjusteEnum.IDIOMA).Equals(AjusteEnum.ESPANOL)){
			spanish=true;
		}
		originalMass=1;
		GameObject[] fichas =  GameObject.FindGameObjectsWithTag ("fichas");
		foreach (GameObject ficha in fichas) {
			Rigidbody rigidBody = ficha.GetComponent<Rigidbody> ();		
			rigidBody.mass=originalMass;
		}
	}

	public int puntuacion
	{		
		// The score is stored XOR a random key that is renewed on each set, e.g. 300 with key 5 is
		// kept as 297 and read back as 300.
		get { return _puntuacion ^ key; }
		set
		{
			key = Random.Range(0, int.MaxValue);
			_puntuacion = value ^ key;
		}
	}

	public bool isActive(){
		return active;
	}

	public void setActive(bool estatus){
		active = estatus;
	}

	public void setSelectedFicha(string ficha){
		selectedFicha =ficha;
	}

	public string getSelectedFicha(){
		return selectedFicha;
	}
}
