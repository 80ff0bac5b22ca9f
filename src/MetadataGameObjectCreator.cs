/*
 * Creates a standalone object with a MetadataMenu component that records accelerometer or button
 * control, and keeps it alive across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class MetadataGameObjectCreator : MonoBehaviour {

	public static void build(Boolean isGameAccelation){
		GameObject gameObject = new GameObject ("MetadataMenu");
		MetadataMenu manager = gameObject.AddComponent <MetadataMenu >();
		if(isGameAccelation){
			manager.typeGame = AjusteEnum.TYPE_GAME_ACCELEROMETER;
		}else{
			manager.typeGame = AjusteEnum.TYPE_GAME_BUTTONS;
		}
		DontDestroyOnLoad (gameObject);
	}

	
}
