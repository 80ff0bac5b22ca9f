/*
 * Pairs a Spanish and an English string; getTraduccion returns Spanish when passed true, English
 * otherwise.
 */
using UnityEngine;

public class Traduciones {

	public string espanol;
	public string ingles;

	public Traduciones(string espanol, string ingles){
		this.espanol = espanol;
		this.ingles = ingles;
	}

	public string getTraduccion(bool spanish){
		if (spanish) {
			return espanol;
		} else {
			return ingles;
		}
	}
}
