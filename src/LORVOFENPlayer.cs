/*
 * Script base that holds one player's current PlayerState.
 */
using UnityEngine;

public class LORVOFENPlayer : MonoBehaviour {

	public PlayerState ps_state;
}
