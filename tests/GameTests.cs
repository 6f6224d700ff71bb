/*
 * Drives scene 3 frame by frame through the Play and Engine helpers. It checks the start of a run,
 * flight, scoring, the HUD, game over, lives, pickups, coins, the enemy bird, snowflakes, the
 * game-over buttons, the background cycle and column removal. Each test begins with Play.Scene,
 * which gives fresh PlayerPrefs and resets GameManager's public statics and
 * GameController.GameStarted, so no test depends on another. Play.Column and Play.Catch move
 * spawned objects onto the bird to force a hit without steering it. Static fields are also set
 * directly to reach a state quickly.
 */
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Scene 3, the winter game, played with taps.</summary>
public class GameTests
{
	static GameObject Bird => Play.Find("Bird");
	/// <summary>
	/// Joins the sprite names of a ScoresController's two letter renderers into the two-character
	/// string the tests compare, such as "02".
	/// </summary>
	static string Digits(string name) { var d = Play.Find(name).GetComponent<ScoresController>(); return d.FirstLetter.sprite.name + d.SecondLetter.sprite.name; }
	/// <summary>
	/// Plays frames numbered 1 to frames and taps on each thirtieth one, so Fly(110) taps on frames
	/// 30, 60 and 90 while time passes.
	/// </summary>
	static void Fly(int frames) { for (int i = 1; i <= frames; i++) Engine.Frame(tap: i % 30 == 0); }
	/// <summary>
	/// First throws when no live object carries a T, so the spawner must already be in the loaded
	/// scene.
	/// </summary>
	static T Spawner<T>() where T : Component => Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

	[Fact]
	public void TheFirstTapStartsTheRunAndAgainAfterARestart()
	{
		Play.Scene(3);
		// Before any tap the run has not started and the tens digit renderer stays hidden.
		Engine.Frames(5);
		Assert.False(GameController.GameStarted);
		Assert.False(Play.Find("tens").GetComponent<SpriteRenderer>().enabled);
		Engine.Frame(tap: true);
		Assert.True(GameController.GameStarted);
		Assert.True(Play.Find("tens").GetComponent<SpriteRenderer>().enabled);
		// The starting tap sends the bird's animator exactly one trigger, Ready.
		Assert.Equal(new[] { "Ready" }, Bird.GetComponent<Animator>().triggers);
		// Four more taps, each after 28 idle frames, let about 116 frames pass so that a generated
		// Pipe(Clone) exists.
		for (int i = 0; i < 4; i++)
		{
			Engine.Frames(28);
			Engine.Frame(tap: true);
		}
		Assert.Contains(Engine.objects, o => o.name == "Pipe(Clone)");

		// Reloading the current level must clear GameStarted, so that the next tap starts a new
		// run.
		Application.LoadLevel(Application.loadedLevel);
		Engine.Frames(2);
		Assert.False(GameController.GameStarted);
		Engine.Frame(tap: true);
		Assert.True(GameController.GameStarted);
	}

	[Fact]
	public void FlappingLiftsTheBirdGravityPullsItDownAndTheWingSounds()
	{
		Play.Scene(3);
		Engine.Frames(1);
		Engine.Frame(tap: true);
		// One frame after the flap, the wing object has been spawned.
		Engine.Frame();
		Assert.Contains(Engine.objects, o => o.name == "wing(Clone)");
		float start = Bird.transform.position.y;
		// The bird is above its start after ten frames. After forty more frames with no tap it has
		// fallen below its start.
		Engine.Frames(10);
		Assert.True(Bird.transform.position.y > start);
		Engine.Frames(40);
		Assert.True(Bird.transform.position.y < start);
	}

	[Fact]
	public void AScoreBoxAddsThePapersLevelAndTwiceThatWithScoreX2()
	{
		// With updatePapes at 2, one score box adds 2 points. The HUD digits show them one frame
		// later.
		Play.Scene(3, prefs: () => PlayerPrefs.SetInt("updatePapes", 2));
		Engine.Frame(tap: true);
		Play.Column(cloud: false);
		Assert.Equal(2, GameController.Scores);
		Engine.Frame();
		Assert.Equal("02", Digits("MainScores"));

		// Catching scoreBonus sets scoreX2, so the next box adds twice the level: 2 + 2×2 = 6.
		Play.Catch(Spawner<bonusSpawner>().scoreBonus);
		Assert.True(GameManager.scoreX2);
		Play.Column(cloud: false);
		Assert.Equal(6, GameController.Scores);
	}

	[Fact]
	public void TheHudCountsDownFromTheRecordThenShowsTheBestScore()
	{
		// With a record of 2, the HUD counts down the points still needed (2, then 1). Once the
		// score reaches the record, it shows the record in red instead.
		Play.Scene(3, prefs: () => PlayerPrefs.SetInt("Record", 2));
		Engine.Frame(tap: true);
		Assert.True(Play.Drawn("score: 2"));
		Play.Column(cloud: false);
		Engine.Frame();
		Assert.True(Play.Drawn("score: 1"));
		Play.Column(cloud: false);
		Engine.Frame();
		Assert.True(Play.Drawn("Best Score: <color='red'>2</color>"));
	}

	[Fact]
	public void ACloudEndsTheRunSavesANewRecordAndShowsScoreAndRecord()
	{
		// Starting from 2 points, the cloud column's box brings the run to 3, which beats the
		// stored record of 1. The record is saved as 3, both digit sets read 03 and the score
		// screen moves to the origin.
		Play.Scene(3, prefs: () => PlayerPrefs.SetInt("Record", 1));
		Engine.Frame(tap: true);
		GameController.Scores = 2;
		Play.Column(cloud: true);
		Assert.True(GameController.GameOver);
		Assert.True(GameManager.ponyDie);
		Assert.Equal(3, PlayerPrefs.GetInt("Record"));
		Assert.Equal(Vector3.zero, Play.Find("ScoreScreen").transform.position);
		Assert.Equal("03", Digits("ScoreDigits"));
		Assert.Equal("03", Digits("RecordDigits"));
		Assert.True(Play.Drawn("Game Over"));
		Assert.True(Play.Drawn("Best Score: <color='red'>3</color>"));

		// In Russian, with a record of 9 that one point does not beat: the record digits keep 09
		// and the texts are drawn in that language.
		Play.Scene(3, SystemLanguage.Russian, () => PlayerPrefs.SetInt("Record", 9));
		Engine.Frame(tap: true);
		Play.Column(cloud: true);
		Assert.Equal("01", Digits("ScoreDigits"));
		Assert.Equal("09", Digits("RecordDigits"));
		Assert.True(Play.Drawn("Конец игры"));
		Assert.True(Play.Drawn("очки: 1") && Play.Drawn("//9"));
	}

	[Fact]
	public void LeavingTheBandEndsTheRun()
	{
		Play.Scene(3);
		Engine.Frame(tap: true);
		// Sixty frames without a tap let the bird fall below -0.8, and that alone ends the run.
		Engine.Frames(60);
		Assert.True(Bird.transform.position.y < -0.8f);
		Assert.True(GameController.GameOver);
	}

	[Fact]
	public void TheExtraLifeTakesOneHitAndTheCloudsBurst()
	{
		Play.Scene(3);
		Engine.Frame(tap: true);
		// The extra life absorbs the first cloud. The run goes on, lifePl1 clears and every
		// obstacle is deactivated.
		Play.Catch(Spawner<bonusSpawner>().lifesBonus);
		Assert.True(GameManager.lifePl1);
		Engine.Frame();
		Assert.True(Play.Find("lifePl1").activeSelf);
		Play.Column(cloud: true);
		Assert.False(GameController.GameOver);
		Assert.False(GameManager.lifePl1);
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Obstacle" && o.activeInHierarchy);
		Fly(110);
		Assert.DoesNotContain(Engine.objects, o => o.name == "Pipe(Clone)" && o.transform.position.x > 2);
		// With the life spent, a second cloud ends the run.
		Play.Column(cloud: true);
		Assert.True(GameController.GameOver);
	}

	[Fact]
	public void AnUpgradedLifeTakesAHitAndIsSpent()
	{
		// An updateLife level of 2 absorbs one cloud, shows the deadPartical effect and is saved
		// back as 1.
		Play.Scene(3, prefs: () => PlayerPrefs.SetInt("updateLife", 2));
		Engine.Frame(tap: true);
		var pipe = Play.Find("GameController").GetComponent<PipeGenerator>().PipePrefab;
		// Two more columns, at x = 1 and x = 2, survive 90 flapping frames after the hit and are
		// gone after 20 more.
		var others = new[] { 1.0f, 2.0f }.Select(x => (GameObject)Object.Instantiate(pipe, new Vector3(x, 0, 0), Quaternion.identity)).ToList();
		Play.Column(cloud: true);
		Assert.False(GameController.GameOver);
		Assert.True(Play.Find("deadPartical").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("updateLife"));
		Engine.Frame();
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Obstacle" && o.activeInHierarchy);
		Fly(90);
		Assert.All(others, o => Assert.Contains(o, Engine.objects));
		Fly(20);
		Assert.All(others, o => Assert.DoesNotContain(o, Engine.objects));

		// After a reload with updateLife now at 1, the next cloud ends the run, so level 1 gives
		// no protecting hit.
		Play.Column(cloud: true);
		Engine.Frames(10);
		Application.LoadLevel(3);
		Engine.Frame(tap: true);
		Play.Column(cloud: true);
		Assert.True(GameController.GameOver);
	}

	[Fact]
	public void TheTimeBarDrainsAndRunningOutEndsTheRunOutOfTime()
	{
		Play.Scene(3);
		Engine.Frame(tap: true);
		Engine.Frames(10);
		// After ten frames the timer has dropped below Screen.width. Set to 0.1, it runs out
		// within two frames and ends the run with the out-of-time text.
		Assert.True(GameManager.gamingTimer < Screen.width);
		GameManager.gamingTimer = 0.1f;
		Engine.Frames(2);
		Assert.True(GameController.GameOver);
		Assert.True(Play.Drawn("Out of time!"));
	}

	[Fact]
	public void TheTimedPickupsHaveTheirEffectsAndCountTowardTheirQuests()
	{
		Play.Scene(3);
		// The timed pickups come from SPAWNERbonuses, not bonusSpawner. Each catch raises its own
		// quest counter in PlayerPrefs to 1.
		var spawner = Spawner<SPAWNERbonuses>();
		GameManager.gamingTimer = 100;
		Play.Catch(spawner.clocsBonus);
		Assert.True(GameManager.gamingTimer > 100);
		Assert.Equal(1, PlayerPrefs.GetFloat("recordsCollected"));

		Play.Catch(spawner.paperBonus);
		// paperBonus sets timeScale to 3. fastMotion is zeroed afterwards so that the next
		// timeScale check sees only the feather.
		Assert.Equal(3, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetFloat("coinsCollected"));
		GameManager.fastMotion = 0;

		Play.Catch(spawner.featherBonus);
		Engine.Frame();
		Assert.Equal(0.4f, Time.timeScale);
		Assert.True(Play.Find("freeze").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetFloat("lightsCollected"));
		// slowMotion is zeroed for the same reason before the bell.
		GameManager.slowMotion = 0;

		Play.Catch(spawner.bellBonus);
		// The bell pays between 5 and 24 coins; the exact amount is fixed by the seed of 7 that
		// Play.Scene sets. The amount is shown as +N$ one frame later.
		Assert.InRange(GameManager.ponyCoins, 5, 24);
		Engine.Frame();
		Assert.Equal("+" + GameManager.ponyCoins + "$", Play.Find("bellCoins").GetComponent<TextMesh>().text);
		Assert.Equal(1, PlayerPrefs.GetFloat("crystallCollected"));

		// A passed column leaves obstacles in the scene. After the bomb is caught, none of them is
		// still active.
		Play.Column(cloud: false);
		Play.Catch(spawner.bombBonus);
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Obstacle" && o.activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetFloat("leafsCollected"));
	}

	[Fact]
	public void CoinsAddTheCoinLevelTwiceWithCoinsX2OrOneAndTheBonusRunsOut()
	{
		// With updateCoins at 3, a plain coin still adds just 1.
		Play.Scene(3, prefs: () => PlayerPrefs.SetInt("updateCoins", 3));
		var coin = Engine.objects.First(o => o.name == "coin");
		coin.transform.position = Bird.transform.position;
		Engine.Frame();
		Assert.Equal(1, GameManager.ponyCoins);

		Play.Catch(Spawner<bonusSpawner>().coinsBonus);
		Assert.True(GameManager.coinsX2);
		Engine.Frame();
		Assert.True(Play.Find("coinsX2").activeSelf);
		var pipe = Play.Find("GameController").GetComponent<PipeGenerator>().PipePrefab;
		var column = (GameObject)Object.Instantiate(pipe, new Vector3(3, 3, 0), Quaternion.identity);
		Engine.Frame();
		// The gold coin is found as a child of the placed column. Under coinsX2 it adds 2×3 = 6,
		// making 7, and trackCoin is true for only one frame.
		Engine.objects.First(o => o.name == "gold" && o.transform.parent == column.transform).transform.position = Bird.transform.position;
		Engine.Frame();
		Assert.Equal(7, GameManager.ponyCoins);
		Assert.True(GameManager.trackCoin);
		Engine.Frame();
		Assert.False(GameManager.trackCoin);

		// Shortening timeTorefCoins ends the coin bonus within three frames and hides its
		// indicator.
		GameManager.timeTorefCoins = 0.01f;
		Engine.Frames(3);
		Assert.False(GameManager.coinsX2);
		Assert.False(Play.Find("coinsX2").activeSelf);
	}

	[Fact]
	public void TheEnemyBirdFliesInWithAWarningAndCostsTwentyCoinsOrTheRun()
	{
		// With 30 coins, the first enemy hit costs 20 and leaves 10 without ending the run.
		Play.Scene(3, prefs: () => PlayerPrefs.SetFloat("ponyCoins", 30));
		Engine.Frame(tap: true);
		// Columns are passed until birdOFWar activates, with at most four tries.
		for (int i = 0; i < 4 && !Play.Find("birdOFWar").activeSelf; i++) Play.Column(cloud: false);
		Engine.Frame();
		var enemy = Play.Find("birdOFWar");
		Assert.True(enemy.activeSelf);
		Assert.True(Play.Find("warning").activeSelf);
		enemy.transform.position = Bird.transform.position;
		Engine.Frame();
		Assert.Equal(10, PlayerPrefs.GetFloat("ponyCoins"));
		Assert.True(Play.Find("minus20").activeSelf);
		Assert.False(GameController.GameOver);

		// The enemy is moved away and back to cause a second hit. With 10 coins left, that hit
		// ends the run.
		enemy.transform.position = new Vector3(3, 3, 0);
		Engine.Frame();
		enemy.transform.position = Bird.transform.position;
		Engine.Frame();
		Assert.True(GameController.GameOver);
	}

	[Fact]
	public void ACaughtSnowflakeIsCountedAndSaved()
	{
		Play.Scene(3, prefs: () => PlayerPrefs.SetFloat("snowFlakes", 4));
		// A timeToSpawn of 0 makes a snowflake appear within two frames. Catching it raises the
		// count from 4 to 5 both in memory and in PlayerPrefs.
		GameManager.timeToSpawn = 0;
		Engine.Frames(2);
		var snowflake = Engine.objects.First(o => o.name == "snowflake(Clone)");
		snowflake.transform.position = Bird.transform.position;
		Engine.Frame();
		Assert.Equal(5, GameManager.snowFlakes);
		Assert.Equal(5, PlayerPrefs.GetFloat("snowFlakes"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "snowflake(Clone)");
	}

	[Fact]
	public void TheGameOverButtonsRestartCountingAGameOrGoToTheMenuAndTheRestartSpriteReloads()
	{
		Play.Scene(3);
		Engine.Frame(tap: true);
		Play.Column(cloud: true);
		// Restarting from the game-over button counts one game played.
		Play.Click("tap to restart");
		Engine.Frame();
		Assert.Equal(1, GameManager.gamesPlayed);
		Assert.False(GameController.GameOver);

		Engine.Frame(tap: true);
		// Sixty frames without a tap end the run again, so the game-over buttons are drawn.
		Engine.Frames(60);
		Play.Click("go to menu");
		Assert.Equal(1, Application.loadedLevel);

		Engine.LoadNow(3);
		Engine.Frame(tap: true);
		Engine.Frames(60);
		// A click at mid-width and height 720 hits the restart sprite. The run restarts, but
		// unlike the button the sprite leaves gamesPlayed at 1.
		Engine.Frame(clickAt: new Vector2(Screen.width / 2, 720));
		Engine.Frame();
		Assert.False(GameController.GameOver);
		Assert.Equal(1, GameManager.gamesPlayed);
	}

	[Fact]
	public void TheBackgroundFadesFromNightToSunriseToDay()
	{
		Play.Scene(3);
		var night = Play.Find("night").GetComponent<SpriteRenderer>();
		var phases = new List<float> { GameManager.viewTime };
		// Runs 12,500 frames and records each change of viewTime. While the phase is 2, the night
		// sprite must be nearly transparent.
		for (int i = 0; i < 250 * 50; i++)
		{
			Engine.Frame();
			if (GameManager.viewTime != phases.Last()) phases.Add(GameManager.viewTime);
			if (GameManager.viewTime == 2) Assert.True(night.color.a < 0.01f);
		}
		Assert.True(phases.Count >= 3);
		// Each change must step the phase cyclically, phase % 3 + 1: 1→2, 2→3, 3→1.
		for (int i = 1; i < phases.Count; i++) Assert.Equal(phases[i - 1] % 3 + 1, phases[i]);
	}

	[Fact]
	public void ColumnsMoveLeftAndAreRemovedOffScreen()
	{
		Play.Scene(3);
		var pipe = Play.Find("GameController").GetComponent<PipeGenerator>().PipePrefab;
		// A column placed at x = -1.9 is destroyed within 15 frames.
		var column = (GameObject)Object.Instantiate(pipe, new Vector3(-1.9f, 3, 0), Quaternion.identity);
		Engine.Frames(15);
		// Reflection collects every Pipe field whose name starts with could. Exactly one of those
		// objects must be active.
		Assert.Single(column.GetComponent<Pipe>().GetType().GetFields().Where(f => f.Name.StartsWith("could")).Select(f => (GameObject)f.GetValue(column.GetComponent<Pipe>())), c => c.activeSelf);
		Assert.DoesNotContain(column, Engine.objects);
	}
}
