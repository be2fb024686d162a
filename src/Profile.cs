/*
 * Persistent player record held on one static instance: unlock flags, selected character, bot-win
 * count, coins and rank points are read and written through the inherited data store. The static
 * constructor marks character 0 unlocked and loads the stored flags and rank before first use.
 */
using UnityEngine;

public class Profile : LORVOFENProfile {

	public static Profile instance = new Profile();
	private const string WIN_BOT_NUM = "WIN_BOT_NUM";
	public const int MAX_PLAYER = 7;
	private string SELECTED_PLAYER_INDEX = "SELECTED_PLAYER_INDEX";
	private const string UNLOCK_PLAYER = "UNLOCK_PLAYER";
	public int curRewardIndex = -1;
	/// <summary>
	/// In-memory copy of the stored unlock flags, reloaded by loadUnlock after each unlock.
	/// </summary>
	public bool[] unlocked = new bool[MAX_PLAYER];
	public int opponentTeam = 0;

	public int rankPoint = 1;
	private string RANK_POINT = "RANK_POINT";
	private const string USER_COIN = "USER_COIN";

	static Profile(){
		instance.unlock (0);
		instance.loadUnlock ();
		instance.initRank ();
	}
		

	public Profile () {
	}

	public void increaseRankPoint(){
		rankPoint += 3;
	}

	public void saveRankPoint(){
		data.setInt (RANK_POINT, rankPoint);
	}

	public void initRank(){
		// A stored rank of 0 or below keeps the default of 1.
		if (data.getInt (RANK_POINT) > 0) {
			rankPoint = data.getInt (RANK_POINT);
		}
	}


	void loadUnlock(){
		for (int i = 0; i < MAX_PLAYER; i++) {
			string key = UNLOCK_PLAYER + i;
			// Flag i is true when key UNLOCK_PLAYER plus i holds the text UNLOCK_PLAYER; character
			// 3, for example, uses key UNLOCK_PLAYER3.
			unlocked [i] = UNLOCK_PLAYER.Equals (data.getString (key));
		}
	}

	public int randUnlockTeam(){
		int next = 0;
		// Makes a single random draw; if that character is locked the result falls back to 0,
		// which the static constructor unlocks.
		int nextTmp = Random.Range (0, unlocked.Length);
		if (unlocked [nextTmp]) {
			next = nextTmp;
		}
		return next;
	}

	public bool isUnlocked(int index){
		return unlocked[index];
	}

	public void unlock(int index){
		string key = UNLOCK_PLAYER + index;
		data.setString (key, UNLOCK_PLAYER);
		loadUnlock ();
	}

	public void setSelectedPlayerIndex(int index){
		data.setInt (SELECTED_PLAYER_INDEX, index);
	}

	public int getSelectedPlayerIndex(){
		return data.getInt (SELECTED_PLAYER_INDEX);
	}

	public void winBot(){
		data.setInt (WIN_BOT_NUM, getWinBotNum () + 1);
	}

	public int getWinBotNum(){
		return data.getInt (WIN_BOT_NUM);
	}

	/// <summary>
	/// Spending passes a negative num.
	/// </summary>
	public void earnCoin(int num){
		data.setInt (USER_COIN, curCoin () + num);
	}

	public int curCoin(){
		return data.getInt (USER_COIN);
	}
}
