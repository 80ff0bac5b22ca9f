/*
 * Holds the control-mode string that MetadataGameObjectCreator.build assigns.
 */
using UnityEngine;

public class MetadataMenu: MonoBehaviour {

	public string typeGame;
}
