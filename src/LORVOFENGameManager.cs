using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of GameManager. The game opens by loading its scene, so the first state is GS_LOAD_SCENE on
/// the way to the main menu.
/// </summary>
public abstract class LORVOFENGameManager : MonoBehaviour {

	public LORVOFENGameState gs_state = LORVOFENGameState.GS_LOAD_SCENE;
	public LORVOFENGameState gs_pre;
	public LORVOFENGameState gs_next = LORVOFENGameState.GS_MAIN_MENU;
	public bool isSceneLoaded = false;

	void Start () {
		LORVOFENStart ();
	}

	void Update () {
		LORVOFENUpdate ();
	}

	protected abstract void LORVOFENStart ();

	protected abstract void LORVOFENUpdate ();

	public void SceneLoadNotify(Scene scene, LoadSceneMode mode){
		isSceneLoaded = true;
	}

	public void loadScene(LORVOFENGameState next){
		gs_next = next;
		isSceneLoaded = false;
		gs_state = LORVOFENGameState.GS_LOAD_SCENE;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}
}
