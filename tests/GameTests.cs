using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in keeps its objects and PlayerPrefs in static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	readonly StringWriter console = new StringWriter ();

	public GameTests () {
		// Redirected before `Start`, because `Start` already prints "level: splash", which a test
		// could not find otherwise.
		Console.SetOut (console);
		// Cleared once the level that the last test left is gone, so that its scripts read none of this test's.
		Program.Start ();
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Returns null for no commands; otherwise only the last command's view is kept.
	/// </summary>
	string Play (params string[] commands) {
		string seen = null;
		foreach (string command in commands)
			seen = Program.Run (command);
		return seen;
	}

	/// <summary>
	/// A tag with no button under it, such as "MainCamera", clicks without choosing anything, so
	/// the level opens with no stored gun.
	/// </summary>
	string ToLevel (string map, string gun) {
		return Play ("wait 2", "click startgame", "click " + map, "click play", "click " + gun, "click play");
	}

	bool Loaded (params string[] levels) {
		// The levels must appear as consecutive lines in this order: ("loading2", "scene2") needs
		// "level: loading2" directly followed by "level: scene2".
		return console.ToString ().Contains (string.Join ("", levels.Select (level => "level: " + level + Environment.NewLine)));
	}

	int Count (string line) {
		// Matches whole lines only, not substrings.
		return console.ToString ().Split (Environment.NewLine).Count (printed => printed == line);
	}

	[Fact]
	public void SplashOpensTheMainMenuAfterTwoSeconds () {
		// At 0.02 s a frame, "wait 1.9" runs 95 frames and "wait 0.1" five more, which checks the
		// swap on either side of the two-second mark.
		Assert.Equal ("splash", Play ("wait 1.9"));
		Assert.Equal ("menuprincipal", Play ("wait 0.1"));
	}

	[Fact]
	public void MainMenuOpensTheMapMenuOrMoreGamesAndIgnoresOtherClicks () {
		// Pressing at the camera's own spot hits no button, so the level stays.
		Assert.Equal ("menuprincipal", Play ("wait 2", "click MainCamera"));
		Assert.Equal ("selecaomapa", Play ("click startgame"));
		Assert.Equal ("moregames", Play ("click return", "click moregames"));
	}

	[Fact]
	public void MoreGamesOpensEachStoreLinkAndReturns () {
		Assert.Equal ("moregames", Play ("wait 2", "click moregames", "click ixtarel", "click indiano", "click hype"));
		string[] links = console.ToString ().Split (Environment.NewLine).Where (line => line.StartsWith ("open: https://")).ToArray ();
		// Distinct, so the three store buttons must each open a different link.
		Assert.Equal (3, links.Distinct ().Count ());
		Assert.Equal ("menuprincipal", Play ("click return"));
	}

	[Fact]
	public void MapMenuMovesTheMarkerPlaysTheSoundAndStoresTheMap () {
		Play ("wait 2", "click startgame");
		Menuselectmap marker = Object.FindObjectsOfType<Menuselectmap> ().Single ();
		foreach (var (tag, row, map) in new[] { ("map1", -9.1235f, 1), ("map2", -19.25f, 2), ("map3", -29.328f, 3) }) {
			Play ("click " + tag);
			Assert.Equal (row, marker.transform.position.y);
			Assert.Equal (map, PlayerPrefs.GetInt ("map"));
		}
		// Each of the three clicks prints "sound: select" once through `PlayOneShot`.
		Assert.Equal (3, Count ("sound: select"));
		Assert.Equal ("menuprincipal", Play ("click return"));
		Assert.Equal ("selecaoarma", Play ("click startgame", "click play"));
	}

	[Fact]
	public void WeaponMenuKeepsLifeStoresTheGunAndLoadsTheStoredMap () {
		Play ("wait 2", "click startgame", "click play");
		Menuselect marker = Object.FindObjectsOfType<Menuselect> ().Single ();
		foreach (var (tag, row, gun) in new[] { ("m4", -9.1235f, 1), ("ak47", -19.25f, 2), ("g36c", -29.328f, 3) }) {
			// Reset to 7 before each click, so that reading 100 afterwards shows the click itself
			// restored it.
			PlayerPrefs.SetInt ("Life", 7);
			Play ("click " + tag);
			Assert.Equal (row, marker.transform.position.y);
			Assert.Equal (gun, PlayerPrefs.GetInt ("selecao"));
			Assert.Equal (100, PlayerPrefs.GetInt ("Life"));
		}
		Assert.Equal (3, Count ("sound: select"));
		Assert.Equal ("selecaoarma", Play ("click play"));
		Assert.Equal ("selecaomapa", Play ("click return"));
		Play ("click map2", "click play", "click play");
		Assert.True (Loaded ("loading2", "scene2"));
	}

	[Fact]
	public void EachMapLoadsItsLevelThroughItsLoadingLevel () {
		Play ("wait 2");
		foreach (var (map, loading, level, enemies) in new[] { ("map1", "loading", "scene1", 11), ("map2", "loading2", "scene2", 33), ("map3", "loading3", "scene3", 15) }) {
			Assert.StartsWith (level + " | Enemys: " + enemies + " | ", Play ("click startgame", "click " + map, "click play", "click play"));
			Assert.True (Loaded (loading, level));
			// Leaving through the exit goes through "win" back to the main menu, so the next pass
			// can click "startgame" again.
			Play ("walk exit");
		}
	}

	[Fact]
	public void TheStoredGunIsShownAndNoneWithoutOne () {
		// Eleven soldiers with the last seven held back leaves four shown; the body and the gun
		// models stay inactive.
		Assert.Equal ("scene1 | Enemys: 11 | LIFE 100 | soldier x4", ToLevel ("map1", "MainCamera"));
		Play ("walk exit");
		foreach (var (tag, model) in new[] { ("m4", "M4"), ("ak47", "AK47"), ("g36c", "G36C") }) {
			Assert.Equal ("scene1 | Enemys: 11 | LIFE 100 | " + model + " | soldier x4", Play ("click startgame", "click play", "click " + tag, "click play"));
			Play ("walk exit");
		}
	}

	[Fact]
	public void BulletKillsTheNearestEnemyAndLowersEveryCounterButAWallOnlyStopsIt () {
		ToLevel ("map3", "m4");
		int[] before = { PlayerPrefs.GetInt ("enemy1"), PlayerPrefs.GetInt ("enemy2"), PlayerPrefs.GetInt ("enemy3") };
		Assert.Equal ("scene3 | Enemys: 14 | LIFE 100 | M4 | soldier x7 | body | blood", Play ("fire"));
		Assert.Equal (new[] { before[0] - 1, before[1] - 1, 14 }, new[] { PlayerPrefs.GetInt ("enemy1"), PlayerPrefs.GetInt ("enemy2"), PlayerPrefs.GetInt ("enemy3") });
		Assert.Empty (Object.FindObjectsOfType<Bullet> ());
		Assert.Equal (5f, Object.FindObjectsOfType<movedown> ().Single ().transform.position.z);
		Assert.StartsWith ("scene3 | Enemys: 7 | ", Play ("fire", "fire", "fire", "fire", "fire", "fire", "fire"));
		// No soldier is left in line, so this bullet stops at the far wall: the counter stays at 7
		// and no blood is made.
		Assert.StartsWith ("scene3 | Enemys: 7 | ", Play ("fire"));
		Assert.Empty (Object.FindObjectsOfType<Bullet> ());
		// Eight kills made eight blood objects; the wall shot made none.
		Assert.Equal (8, Object.FindObjectsOfType<Renderer> ().Count (shown => shown.gameObject.name == "blood"));
		// One bullet reaching two soldiers in the same step counts both.
		Play ("walk ambush");
		EnemyDeath[] woken = Object.FindObjectsOfType<EnemyDeath> ();
		// Stacking two woken soldiers lets one bullet overlap both in the same frame, so the
		// counter drops from 7 to 5.
		woken[1].transform.position = woken[0].transform.position;
		Assert.StartsWith ("scene3 | Enemys: 5 | ", Play ("fire"));
	}

	[Fact]
	public void DeadBodyLiesStillThenSinksThenIsGone () {
		ToLevel ("map1", "m4");
		Play ("fire");
		Transform body = Object.FindObjectsOfType<movedown> ().Single ().transform;
		Assert.Contains ("body", Play ("wait 2"));
		Assert.Equal (0f, body.position.y);
		Assert.Contains ("body", Play ("wait 2.5"));
		Assert.True (body.position.y < 0);
		Assert.Contains ("body", Play ("wait 2.5"));
		Assert.DoesNotContain ("body", Play ("wait 0.5"));
	}

	[Fact]
	public void AmbushWakesTheSevenHeldBackSoldiersOnce () {
		Assert.EndsWith ("soldier x4", ToLevel ("map1", "m4"));
		// The player is already inside the trigger, so the pair stays in the touching set and
		// `OnTriggerEnter` does not fire again.
		Assert.EndsWith ("soldier x11", Play ("walk ambush"));
		Assert.EndsWith ("soldier x11", Play ("walk ambush"));
	}

	[Fact]
	public void EnemyShotFliesThroughThePlayerAndEndsAtTheWall () {
		ToLevel ("map1", "m4");
		// The rotation (0,1,0,0) turns forward (0,0,1) into (0,0,-1), so the shot flies back
		// through the player toward the wall at z = -3.
		Assert.Contains ("LIFE 99", Play ("attack"));
		Assert.Empty (Object.FindObjectsOfType<ataque> ());
	}

	[Fact]
	public void EachHitCostsOneLifeShowsTheDecalForASecondAndNoLifeIsGameOver () {
		ToLevel ("map1", "m4");
		Assert.Contains ("LIFE 99 | damage | M4", Play ("attack"));
		Assert.Contains ("LIFE 99 | M4 | soldier", Play ("wait 1"));
		Assert.Contains ("LIFE 98 | damage | M4", Play ("attack"));
		// Hits 3 through 99 leave one life, and the hundredth attack reaches "gameover" and then
		// the menu within its 25 frames.
		for (int hit = 3; hit < 100; hit++)
			Play ("attack");
		Assert.False (Loaded ("gameover"));
		Assert.Equal ("menuprincipal", Play ("attack"));
		Assert.True (Loaded ("gameover", "menuprincipal"));
	}

	[Fact]
	public void NoEnemiesLeftWins () {
		ToLevel ("map1", "m4");
		Play ("walk ambush");
		// The ambush has woken all eleven soldiers; ten kills leave one, and the eleventh shot
		// wins.
		Assert.StartsWith ("scene1 | Enemys: 1 | ", Play (Enumerable.Repeat ("fire", 10).ToArray ()));
		Assert.Equal ("menuprincipal", Play ("fire"));
		Assert.True (Loaded ("win", "menuprincipal"));
	}

	[Fact]
	public void ReachingTheExitWins () {
		ToLevel ("map2", "ak47");
		Assert.Equal ("menuprincipal", Play ("walk exit"));
		Assert.True (Loaded ("win", "menuprincipal"));
	}

	[Fact]
	public void UnknownCommandsAndMissingThingsChangeNothing () {
		Assert.Equal ("unknown command: jump", Play ("jump"));
		Assert.Equal ("no player here", Play ("fire"));
		Assert.Equal ("no exit here", Play ("walk exit"));
		Assert.Equal ("no startgame here", Play ("click startgame"));
		// These commands return before running any frame, so the splash still needs its full two
		// seconds.
		Assert.Equal ("menuprincipal", Play ("wait 2"));
	}
}
