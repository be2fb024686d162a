/// <summary>
/// Three player states, held in LORVOFENPlayer.ps_state.
/// </summary>
public enum PlayerState {
	PS_STOP,
	PS_STAND,
	PS_JUMP
}
