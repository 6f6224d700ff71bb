/*
 * Checks GameManager's startup and per-frame rules in scene 0, plus the disclaimer screen and load
 * scene 2. Each test starts from Play.Scene's fresh PlayerPrefs and reset statics, and the
 * language flags are read from GameManager's static fields by reflection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>GameManager's rules that every screen rests on, and the screens of scenes 0 and 2.</summary>
public class ManagerTests
{
	[Fact]
	public void EachDeviceLanguageSetsExactlyOneFlagAndAnyOtherIsEnglish()
	{
		var cases = new[] {
			(SystemLanguage.Russian, "RussianLanguage"), (SystemLanguage.English, "EnglishLanguage"), (SystemLanguage.French, "FrenchLanguage"),
			(SystemLanguage.Turkish, "TurkishLanguage"), (SystemLanguage.Czech, "CzechLanguage"), (SystemLanguage.Romanian, "RomanianLanguage"),
			(SystemLanguage.Ukrainian, "UkrainianLanguage"), (SystemLanguage.German, "EnglishLanguage") };
		// For each device language exactly one flag may be true; German falls back to English.
		var flags = new[] { "RussianLanguage", "EnglishLanguage", "FrenchLanguage", "TurkishLanguage", "CzechLanguage", "RomanianLanguage", "UkrainianLanguage" };
		foreach (var (language, flag) in cases)
		{
			Play.Scene(0, language);
			Assert.Equal(new[] { flag }, flags.Where(f => (bool)typeof(GameManager).GetField(f).GetValue(null)));
		}
	}

	[Fact]
	public void UpgradeLevelsHaveAFloorOfOneThatIsSaved()
	{
		// An unset upgrade level becomes 1 and is written back to PlayerPrefs, while a stored 3 is
		// kept.
		Play.Scene(0, prefs: () => PlayerPrefs.SetInt("updateCoins", 3));
		Assert.Equal(1, GameManager.updatePapes);
		Assert.Equal(1, PlayerPrefs.GetInt("updatePapes"));
		Assert.Equal(3, GameManager.updateCoins);
	}

	[Fact]
	public void AQuestRewardIsPaidOnceButTheClockRewardRepeats()
	{
		// 190 collected coins meet the coin quest. Its 150-coin reward is paid once, and
		// coinsPriseSet records that it was paid.
		Play.Scene(0, prefs: () => PlayerPrefs.SetFloat("coinsCollected", 190));
		Engine.Frames(3);
		Assert.Equal(150, GameManager.ponyCoins);
		Assert.Equal(1, PlayerPrefs.GetFloat("coinsPriseSet"));

		// Across these two frames only 100 coins are added (150 to 250). The counter returns to 0
		// and the balance is saved, so the clock quest can pay again.
		GameManager.recordsCollected = 130;
		Engine.Frame();
		GameManager.recordsCollected = 100;
		Engine.Frame();
		Assert.Equal(250, GameManager.ponyCoins);
		Assert.Equal(0, GameManager.recordsCollected);
		Assert.Equal(250, PlayerPrefs.GetFloat("ponyCoins"));
	}

	[Fact]
	public void SlowMotionSlowsTimeUnderTheFreezeOverlayAndFastMotionSpeedsItUp()
	{
		Play.Scene(0);
		// A slowMotion of 0.1 gives a timeScale of 0.4 under the freeze overlay for fewer than 20
		// frames. While both effects run, slow motion overrides the fast 3.
		GameManager.slowMotion = 0.1f;
		Engine.Frame();
		Assert.Equal(0.4f, Time.timeScale);
		Assert.True(Play.Find("freeze").activeSelf);
		Engine.Frames(20);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Find("freeze").activeSelf);

		GameManager.fastMotion = 1;
		Engine.Frame();
		Assert.Equal(3, Time.timeScale);
		GameManager.slowMotion = 0.1f;
		Engine.Frames(40);
		Assert.Equal(0.4f, Time.timeScale);
		Engine.Frames(20);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(SystemLanguage.Russian, "Внимание!")]
	[InlineData(SystemLanguage.Ukrainian, "Увага!")]
	[InlineData(SystemLanguage.German, "Attention!")]
	public void TheDisclaimerShowsInTheDeviceLanguageThenTheMenuLoadsAfterThreeSeconds(SystemLanguage language, string notice)
	{
		Play.Scene(0, language);
		// The disclaimer text starts with CRLF and then the notice. Scene 1 loads between frame
		// 145 and frame 155.
		Assert.StartsWith("\r\n" + notice, Engine.gui.Single().text);
		Engine.Frames(145);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Frames(10);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheLoadSceneShowsLoadingInTheDeviceLanguageAndLoadsTheWinterGame()
	{
		// After a single frame the load scene has drawn its text and already moved on to level 3.
		Play.Scene(2, SystemLanguage.Russian);
		Assert.True(Play.Drawn("загрузка"));
		Assert.Equal(3, Application.loadedLevel);
	}
}
