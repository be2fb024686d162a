/*
 * Script whose rateUs opens the storeUrl address.
 */
using UnityEngine;

public class PLTUIManager : MonoBehaviour {

	public string storeUrl;

	public void rateUs(){
		Application.OpenURL (storeUrl);
	}
}
