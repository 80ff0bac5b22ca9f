using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class loadingTutorial : MonoBehaviour {

	public Text loading ;

	// Use this for initialization
	void Start () {
		loading.fontSize = getFontSize (44);
	}

	// Update is called once per frame
	void Update () {
		// Switches scenes only once the tutorial scene reports fully available; until then it
		// keeps polling each frame.
		if (Application.GetStreamProgressForLevel ("tutorial") == 1) {
			SceneManager.LoadScene ("tutorial");
		}
	}

	private int getFontSize(int defaultValue){
		
		return Convert.ToInt32 (defaultValue * Screen.width / 261.0);
	}
}
