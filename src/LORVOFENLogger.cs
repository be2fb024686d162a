/*
 * Writes a message to the log through Debug.Log.
 */
using UnityEngine;

public class LORVOFENLogger {

	public static void Conso(string msg){
		Debug.Log (msg);
	}
}
