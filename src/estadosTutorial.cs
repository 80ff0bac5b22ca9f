using UnityEngine;

/// <summary>
/// Tutorial state; step numbers are set by trigger scripts.
/// </summary>
public class estadosTutorial : SuperEstados  {

	public int stepNumber;
	public bool spanish;
	public bool Active {get;set;}
	public bool moveOk { get; set;}
	public bool TouchOkButton {get; set;}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
