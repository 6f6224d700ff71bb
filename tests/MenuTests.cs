/*
 * Drives menu scene 1 by clicking GUI buttons found by label through Play.Click, after Menu waits
 * 50 frames for the first character to slide in. It checks that characters cycle and wrap, locked
 * ones can be bought, play reaches the winter game, the leaderboard reports to
 * PlayGamesPlatform.Instance, the snowflake window toggles, and exit quits.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Scene 1, the menu, played with clicks once the first character has slid in.</summary>
public class MenuTests
{
	static void Menu(SystemLanguage language = SystemLanguage.English, System.Action prefs = null)
	{
		Play.Scene(1, language, prefs);
		Engine.Frames(50);
	}

	[Fact]
	public void NextAndPreviousWrapSlideTheCharacterOutSaveTheChoiceAndSpawnTheNextOne()
	{
		Menu();
		// > moves from character 1 to 2 and hides the GUI while the slide runs. After 100 frames
		// the choice is saved and pony2 stands at the origin in place of pony1.
		Play.Click(">");
		Assert.Equal(2, GameManager.ponyNum);
		Engine.Frame();
		Assert.Empty(Engine.gui);
		Engine.Frames(100);
		Assert.Equal(2, PlayerPrefs.GetFloat("ponyNum"));
		Assert.Equal(Vector3.zero, Play.Find("pony2(Clone)").transform.position);
		Assert.DoesNotContain(Engine.objects, o => o.name == "pony1(Clone)");

		// Two clicks on < go 2→1→20, wrapping to the last character, which shows a 1000-coin
		// unlock.
		Play.Click("<");
		Engine.Frames(100);
		Play.Click("<");
		Engine.Frames(100);
		Assert.Equal(20, GameManager.ponyNum);
		Assert.Equal(20, PlayerPrefs.GetFloat("ponyNum"));
		Assert.True(Play.Drawn("unlock for 1000"));
	}

	[Fact]
	public void ALockedCharacterIsBoughtWithEnoughCoinsAndNotWithTooFew()
	{
		// With 150 coins on locked character 2, unlocking for 100 leaves 50, saves ponyACT2 as 1
		// and brings back the play button. Character 3 costs 150, so that purchase is refused and
		// nothing changes.
		Menu(prefs: () => { PlayerPrefs.SetFloat("ponyCoins", 150); PlayerPrefs.SetFloat("ponyNum", 2); });
		Assert.True(Play.Drawn("coin: 150"));
		Play.Click("unlock for 100");
		Assert.Equal(50, PlayerPrefs.GetFloat("ponyCoins"));
		Assert.Equal(1, PlayerPrefs.GetFloat("ponyACT2"));
		Engine.Frame();
		Assert.True(Play.Drawn("play"));

		Play.Click(">");
		Engine.Frames(100);
		Play.Click("unlock for 150");
		Assert.Equal(50, GameManager.ponyCoins);
		Assert.Equal(0, GameManager.ponyACT3);
		Assert.Equal(0, PlayerPrefs.GetFloat("ponyACT3"));
	}

	[Fact]
	public void PlaySlidesTheCharacterOutAndReachesTheWinterGameThroughTheLoadScene()
	{
		Menu();
		Play.Click("play");
		// After 44 frames the menu is still showing; by frame 49 it has gone through the load
		// scene to level 3.
		Engine.Frames(44);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Frames(5);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TheLeaderboardButtonSignsInReportsTheRecordAndShowsIt()
	{
		Menu();
		// The leaderboard click signs in, reports Record 12 under gpsLeaderBoardsCode and shows
		// the board.
		GameController.Record = 12;
		Play.Click("leaderboard");
		Engine.Frame();
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(12, PlayGamesPlatform.Instance.best[GameManager.gpsLeaderBoardsCode]);
		Assert.Contains("12", PlayGamesPlatform.Instance.shown);

		// With holdReplies on, the second click stores exactly one callback. The board is shown
		// only after that callback is invoked by hand.
		PlayGamesPlatform.Instance.holdReplies = true;
		Play.Click("leaderboard");
		Engine.Frames(3);
		PlayGamesPlatform.Instance.holdReplies = false;
		Assert.Single(PlayGamesPlatform.Instance.heldReplies);
		PlayGamesPlatform.Instance.heldReplies[0]();
		PlayGamesPlatform.Instance.heldReplies.Clear();
		Engine.Frame();
		Assert.NotNull(PlayGamesPlatform.Instance.shown);
	}

	[Fact]
	public void TheSnowflakeWindowShowsTheCountAndACaptionInTheDeviceLanguage()
	{
		// The window shows 7 of 35 snowflakes with the not-enough caption. At 35 the caption
		// changes, and a second click closes the window.
		Menu(SystemLanguage.Ukrainian, () => PlayerPrefs.SetFloat("snowFlakes", 7));
		Play.Click("сніжинки");
		Engine.Frame();
		Assert.Equal(" 7/35", Play.Find("numOfSnowflake").GetComponent<TextMesh>().text);
		Assert.Equal("Потрібно більше сніжинок!", Play.Find("snowfText").GetComponent<TextMesh>().text);
		Assert.True(Play.Find("snowflakeWindow").activeSelf);

		GameManager.snowFlakes = 35;
		Engine.Frame();
		Assert.Equal("Готово!", Play.Find("snowfText").GetComponent<TextMesh>().text);
		Play.Click("сніжинки");
		Engine.Frame();
		Assert.False(Play.Find("snowflakeWindow").activeSelf);
	}

	[Fact]
	public void ExitQuits()
	{
		Menu();
		Play.Click("exit");
		Assert.True(Engine.quit);
	}
}
