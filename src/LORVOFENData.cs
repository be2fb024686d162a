using UnityEngine;

/// <summary>
/// Small store over PlayerPrefs; every set is saved at once.
/// </summary>
public class LORVOFENData {

	public int getInt(string key){
		return PlayerPrefs.GetInt (key);
	}

	public void setInt(string key, int value){
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.Save ();
	}

	public string getString(string key){
		return PlayerPrefs.GetString (key);
	}

	public void setString(string key, string value){
		PlayerPrefs.SetString (key, value);
		PlayerPrefs.Save ();
	}
}
