/*
 * Checks PLTCDown and Profile directly, without the command loop of GameTests. The countdown test
 * sets Time.deltaTime itself so that each expire call moves by a known step. The profile test
 * starts the game on an empty PlayerPrefs folder.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the countdown and the profile.
/// </summary>
public class RulesTests {

	[Fact]
	public void aCountdownRunsOutAndStartsOver () {
		// With 1 s and steps of 0.4, two expire calls leave 0.2, which rounds to 0. The third call
		// passes zero, returns true and restarts the countdown at 1.
		PLTCDown countDown = new PLTCDown (1f);
		Time.deltaTime = 0.4f;
		Assert.Equal (1, countDown.roundInt ());
		Assert.False (countDown.expire ());
		Assert.False (countDown.expire ());
		Assert.Equal (0, countDown.roundInt ());
		Assert.True (countDown.expire ());
		Assert.Equal (1, countDown.roundInt ());
		Assert.False (countDown.expire ());
	}

	[Fact]
	public void theProfileKeepsItsRules () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_DIR", Directory.CreateTempSubdirectory ().FullName);
		Program.start ();
		Profile profile = Profile.instance;
		profile.unlock (3);
		Assert.True (profile.isUnlocked (3));
		profile.earnCoin (5);
		profile.earnCoin (-8);
		// Coins have no floor: 5 and then -8 gives -3.
		Assert.Equal (-3, profile.curCoin ());
		int rank = profile.rankPoint;
		profile.increaseRankPoint ();
		Assert.Equal (rank + 3, profile.rankPoint);
		// increaseRankPoint adds 3 in memory only, and PlayerPrefs changes only on saveRankPoint.
		Assert.Equal (0, PlayerPrefs.GetInt ("RANK_POINT"));
		profile.saveRankPoint ();
		Assert.Equal (rank + 3, PlayerPrefs.GetInt ("RANK_POINT"));
		// The team is random, so 100 draws check that each result is 0 or an unlocked index.
		for (int i = 0; i < 100; i++) {
			int team = profile.randUnlockTeam ();
			Assert.True (team == 0 || profile.isUnlocked (team));
		}
	}
}
