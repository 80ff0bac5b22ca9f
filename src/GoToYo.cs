using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GoToYo : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A three-finger touch opens the yo scene.
		if(Input.touchCount==3){
			SceneManager.LoadScene("yo");
		}
	}
}
