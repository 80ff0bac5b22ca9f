/*
 * Shows a description whose font scales with screen width and a button back to the menu; on
 * Android the back key loads the credits scene instead.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ManagerYo : MonoBehaviour {
	public Text descripcion;
	public Button menu;

	void Start ()
	{	
		descripcion.fontSize = getFontSize (33);

		menu.onClick.AddListener(() => {
			SceneManager.LoadScene("menu");
		});
	}

	private int getFontSize(int defaultValue){
		return Convert.ToInt32(defaultValue * Screen.width / 261.0);
	}
		
	void Update () {
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("credits");
		}
	}
}
