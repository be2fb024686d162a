/// <summary>
/// The states that GameManager's switch runs, one a frame.
/// </summary>
public enum LORVOFENGameState {
	GS_LOADING,
	GS_SPLASH,
	GS_LOAD_SCENE,
	GS_MAIN_MENU,
	GS_OPTION,
	GS_INIT_MATCH,
	GS_INIT_GAME,
	GS_INTRO,
	GS_COUNT_DOWN,
	GS_PLAYING,
	GS_GOAL,
	GS_PAUSE,
	GS_RESUME,
	GS_GAME_OVER,
	GS_SCENE_TRANSIT
}
