/*
 * Coroutine helpers: one shows a notice object for 1.6 seconds, and the other requests a fixed web
 * address and passes true to the callback only when no error is reported.
 */
using System;
using System.Collections;
using UnityEngine;

public class ConnectWeb : MonoBehaviour {

	public IEnumerator showWebOff(GameObject webOff){
		webOff.SetActive (true);
		yield return new WaitForSeconds(1.6f);
		webOff.SetActive(false);
	}
	
	public IEnumerator checkInternetConnection(Action<bool> action){
		WWW www = new WWW ("http://google.com");
		yield return www;
		if (www.error != null) {
			action (false);
		} else {
			action (true);
		}
		www.Dispose ();
	}
}
