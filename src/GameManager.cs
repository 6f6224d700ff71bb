using UnityEngine;
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Index of the selected character, read by the spawn block in Update. It starts at 1, and
	/// Start only replaces it when the stored "ponyNum" is non-zero. PlayerPrefs returns 0 for a
	/// missing key, so a first run keeps 1.
	/// </summary>
	public static float ponyNum = 1f;
	public static bool ponySpawnAction = true;
	public static bool gameStartInMenu;
	public static bool hideButttons = true;
	/// <summary>
	/// When gamesPlayed reaches this value, Update resets gamesPlayed to 0 and raises
	/// showUnlimitADS. With 2, the flag comes up on every second game counted.
	/// </summary>
	public static float gamesPlayedLimit = 2f;
	public static bool bonusRefTine = true;
	public static bool refreshGUIText = true;
	public static string linkToGame = "https://play.google.com/store/apps/details?id=com.example.flyinggame";
	public static string linkToAnotherGame = "https://play.google.com/store/apps/details?id=com.example.runninggame";
	public static string gpsLeaderBoardsCode = "YOUR_LEADERBOARD_ID";
	/// <summary>
	/// Character prefabs chosen by ponyNum: value N instantiates ponyN.
	/// </summary>
	public GameObject pony1;
	public GameObject pony2;
	public GameObject pony3;
	public GameObject pony4;
	public GameObject pony5;
	public GameObject pony6;
	public GameObject pony7;
	public GameObject pony8;
	public GameObject pony9;
	public GameObject pony10;
	public GameObject pony11;
	public GameObject pony12;
	public GameObject pony13;
	public GameObject pony14;
	public GameObject pony15;
	public GameObject pony16;
	public GameObject pony17;
	public GameObject pony18;
	public GameObject pony19;
	public GameObject pony20;
	public GameObject pony21;
	public GameObject pony22;
	public GameObject pony23;
	public GameObject pony24;
	public GameObject pony25;
	public GameObject pony26;
	public GameObject pony27;
	/// <summary>
	/// Per-character values loaded from PlayerPrefs keys of the same name in Start, so a missing
	/// key reads as 0. There is no entry for the first character.
	/// </summary>
	public static float ponyACT2;
	public static float ponyACT3;
	public static float ponyACT4;
	public static float ponyACT5;
	public static float ponyACT6;
	public static float ponyACT7;
	public static float ponyACT8;
	public static float ponyACT9;
	public static float ponyACT10;
	public static float ponyACT11;
	public static float ponyACT12;
	public static float ponyACT13;
	public static float ponyACT14;
	public static float ponyACT15;
	public static float ponyACT16;
	public static float ponyACT17;
	public static float ponyACT18;
	public static float ponyACT19;
	public static float ponyACT20;
	public static float ponyACT21;
	public static float ponyACT22;
	public static float ponyACT23;
	public static float ponyACT24;
	public static float ponyACT25;
	public static float ponyACT26;
	public static float ponyACT27;
	public static float appRateNG;
	public static bool EnglishLanguage;
	public static bool RussianLanguage;
	public static bool FrenchLanguage;
	public static bool TurkishLanguage;
	public static bool CzechLanguage;
	public static bool RomanianLanguage;
	public static bool UkrainianLanguage;
	public static int pLang;
	public static bool ponyDie;
	public static float ponyCoins;
	public static bool saveCoins;
	public static bool socialActionON;
	public static float gamesPlayed;
	public static bool showUnlimitADS;
	public static bool coinsX2;
	public static bool scoreX2;
	public static bool lifePl1;
	public static float timeTorefCoins;
	public static float timeTorefScore;
	public static bool spawnBonus;
	public static bool destroyAllCoulds;
	public static float viewTime;
	public static int updatePapes;
	public static int updateCoins;
	public static int updateLife;
	public static float haveNoDead;
	public static float timeToSpawn;
	public GameObject birdOFWar;
	public static float snowFlakes;
	public GameObject snowflakeOBJ;
	public GameObject snowflakeBonus;
	public static bool menuWindowActive;
	public static float seasonNum;
	public static bool trackCoin;
	public static bool trackBonus;
	public static float trackingSpeed = 0.25f;
	public static float iSeeNew;
	public static bool menuSlideRight;
	public static bool skillsShopOpened;
	public static bool questsWinOpened;
	public static float timeToDestroyAllClouds;
	public static bool coinAudio;
	public static bool wingAudio;
	public static bool dieAudio;
	public static bool hitAudio;
	public static bool pointAudio;
	public GameObject coinSound;
	public GameObject wingSound;
	public GameObject dieSound;
	public GameObject hitSound;
	public GameObject pointSound;
	public static bool showSnowflakeUIactive;
	public static bool questDiscriptionWindows;
	public static float questDiscriptionText;
	public static float coinsCollected;
	public static float lightsCollected;
	public static float recordsCollected;
	public static float leafsCollected;
	public static float crystallCollected;
	public static float gamingTimer;
	public static bool reloadGamingTimer;
	/// <summary>
	/// Persisted one-time reward markers: 0 means the reward has not been paid, 1 means it has.
	/// Start reloads them so a paid reward is not paid again after a restart.
	/// </summary>
	private float coinsPriseSet;
	private float lightPriseSet;
	private float recordsriseSet;
	public static float leafsPriseSet;
	public static float crystallPriseSet;
	public static int setBellCoins;
	public static float slowMotion;
	public GameObject freezeObj;
	public static bool alternativeDestroyer;
	public static float alternativeDestroyerTimer;
	public static float fastMotion;
	public static bool nsActionMinus;
	public static bool weatherQuestWindow;
	public static bool snowActive;
	public static bool rainActive;
	public static float weatherPos;

	/// <summary>
	/// Runs once when the scene starts. It loads saved progress from PlayerPrefs, then resets the
	/// per-run static flags. Static fields keep their values for the life of the app across scene
	/// loads, so without the reset a flag from the last run would carry over.
	/// </summary>
	private void Start()
	{
		// A stored weatherPos of exactly 0 selects snow; any other value, negative included,
		// selects rain. A first run has no key, reads 0 and gets snow.
		weatherPos = PlayerPrefs.GetFloat("weatherPos");
		if(PlayerPrefs.GetFloat("weatherPos") == 0.0f) {
			snowActive = true;
			rainActive = false;
		}else{
			snowActive = false;
			rainActive = true;
		}
		coinsPriseSet = PlayerPrefs.GetFloat("coinsPriseSet");
		lightPriseSet = PlayerPrefs.GetFloat("lightPriseSet");
		recordsriseSet = PlayerPrefs.GetFloat("recordsriseSet");
		leafsPriseSet = PlayerPrefs.GetFloat("leafsPriseSet");
		crystallPriseSet = PlayerPrefs.GetFloat("crystallPriseSet");
		coinsCollected = PlayerPrefs.GetFloat("coinsCollected");
		lightsCollected = PlayerPrefs.GetFloat("lightsCollected");
		recordsCollected = PlayerPrefs.GetFloat("recordsCollected");
		leafsCollected = PlayerPrefs.GetFloat("leafsCollected");
		crystallCollected = PlayerPrefs.GetFloat("crystallCollected");
		iSeeNew = PlayerPrefs.GetFloat("iSeeNew");
		snowFlakes = PlayerPrefs.GetFloat("snowFlakes");
		seasonNum = PlayerPrefs.GetFloat("seasonNum");
		// On a scene with build index 3 or higher, the snowflake bonus object is hidden once 35 or
		// more snowflakes have been collected. Update applies the same 35 limit.
		if(Application.loadedLevel >= 3.0f && snowFlakes >= 35.0f) {
			snowflakeBonus.SetActive(false);
		}
		// The int overload of Random.Range excludes its maximum, so the first spawn value is 2, 3
		// or 4.
		timeToSpawn = Random.Range(2, 5);
		ponyCoins = PlayerPrefs.GetFloat("ponyCoins");
		if(PlayerPrefs.GetFloat("ponyNum") != 0.0f) {
			ponyNum = PlayerPrefs.GetFloat("ponyNum");
		}
		ponyACT2 = PlayerPrefs.GetFloat("ponyACT2");
		ponyACT3 = PlayerPrefs.GetFloat("ponyACT3");
		ponyACT4 = PlayerPrefs.GetFloat("ponyACT4");
		ponyACT5 = PlayerPrefs.GetFloat("ponyACT5");
		ponyACT6 = PlayerPrefs.GetFloat("ponyACT6");
		ponyACT7 = PlayerPrefs.GetFloat("ponyACT7");
		ponyACT8 = PlayerPrefs.GetFloat("ponyACT8");
		ponyACT9 = PlayerPrefs.GetFloat("ponyACT9");
		ponyACT10 = PlayerPrefs.GetFloat("ponyACT10");
		ponyACT11 = PlayerPrefs.GetFloat("ponyACT11");
		ponyACT12 = PlayerPrefs.GetFloat("ponyACT12");
		ponyACT13 = PlayerPrefs.GetFloat("ponyACT13");
		ponyACT14 = PlayerPrefs.GetFloat("ponyACT14");
		ponyACT15 = PlayerPrefs.GetFloat("ponyACT15");
		ponyACT16 = PlayerPrefs.GetFloat("ponyACT16");
		ponyACT17 = PlayerPrefs.GetFloat("ponyACT17");
		ponyACT18 = PlayerPrefs.GetFloat("ponyACT18");
		ponyACT19 = PlayerPrefs.GetFloat("ponyACT19");
		ponyACT20 = PlayerPrefs.GetFloat("ponyACT20");
		ponyACT21 = PlayerPrefs.GetFloat("ponyACT21");
		ponyACT22 = PlayerPrefs.GetFloat("ponyACT22");
		ponyACT23 = PlayerPrefs.GetFloat("ponyACT23");
		ponyACT24 = PlayerPrefs.GetFloat("ponyACT24");
		ponyACT25 = PlayerPrefs.GetFloat("ponyACT25");
		ponyACT26 = PlayerPrefs.GetFloat("ponyACT26");
		ponyACT27 = PlayerPrefs.GetFloat("ponyACT27");
		// Each upgrade level is at least 1. A stored value of 0 or below, including a missing key,
		// becomes 1 and is written back, so later reads of the key also see 1.
		if(PlayerPrefs.GetInt("updatePapes") >= 1) {
			updatePapes = PlayerPrefs.GetInt("updatePapes");
		}else{
			updatePapes = 1;
			PlayerPrefs.SetInt("updatePapes", 1);
		}
		if(PlayerPrefs.GetInt("updateCoins") >= 1) {
			updateCoins = PlayerPrefs.GetInt("updateCoins");
		}else{
			updateCoins = 1;
			PlayerPrefs.SetInt("updateCoins", 1);
		}
		if(PlayerPrefs.GetInt("updateLife") >= 1) {
			updateLife = PlayerPrefs.GetInt("updateLife");
		}else{
			updateLife = 1;
			PlayerPrefs.SetInt("updateLife", 1);
		}
		appRateNG = PlayerPrefs.GetFloat("appRateNG");
		// Setting ponySpawnAction to true makes the first Update instantiate the selected
		// character.
		ponySpawnAction = true;
		gameStartInMenu = false;
		ponyDie = false;
		hideButttons = true;
		bonusRefTine = true;
		spawnBonus = false;
		destroyAllCoulds = false;
		timeToDestroyAllClouds = 0.0f;
		haveNoDead = 0.0f;
		ponyDie = false;
		coinsX2 = false;
		scoreX2 = false;
		lifePl1 = false;
		// Exactly one language flag ends up true. Any system language outside the seven listed
		// falls through to the else branch and selects English.
		if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.English || Application.systemLanguage == SystemLanguage.French || Application.systemLanguage == SystemLanguage.Turkish || Application.systemLanguage == SystemLanguage.Czech || Application.systemLanguage == SystemLanguage.Romanian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			if(Application.systemLanguage == SystemLanguage.Russian) {
				RussianLanguage = true;
				EnglishLanguage = false;
				FrenchLanguage = false;
				TurkishLanguage = false;
				CzechLanguage = false;
				RomanianLanguage = false;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.English) {
				RussianLanguage = false;
				EnglishLanguage = true;
				FrenchLanguage = false;
				TurkishLanguage = false;
				CzechLanguage = false;
				RomanianLanguage = false;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.French) {
				RussianLanguage = false;
				EnglishLanguage = false;
				FrenchLanguage = true;
				TurkishLanguage = false;
				CzechLanguage = false;
				RomanianLanguage = false;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.Turkish) {
				RussianLanguage = false;
				EnglishLanguage = false;
				FrenchLanguage = false;
				TurkishLanguage = true;
				CzechLanguage = false;
				RomanianLanguage = false;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.Czech) {
				RussianLanguage = false;
				EnglishLanguage = false;
				FrenchLanguage = false;
				TurkishLanguage = false;
				CzechLanguage = true;
				RomanianLanguage = false;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.Romanian) {
				RussianLanguage = false;
				EnglishLanguage = false;
				FrenchLanguage = false;
				TurkishLanguage = false;
				CzechLanguage = false;
				RomanianLanguage = true;
				UkrainianLanguage = false;
			}
			if(Application.systemLanguage == SystemLanguage.Ukrainian) {
				RussianLanguage = false;
				EnglishLanguage = false;
				FrenchLanguage = false;
				TurkishLanguage = false;
				CzechLanguage = false;
				RomanianLanguage = false;
				UkrainianLanguage = true;
			}
		}else{
			// Fallback for unsupported system languages.
			RussianLanguage = false;
			EnglishLanguage = true;
			FrenchLanguage = false;
			TurkishLanguage = false;
			CzechLanguage = false;
			RomanianLanguage = false;
			UkrainianLanguage = false;
		}
	}

	/// <summary>
	/// Runs every frame. It ticks the timers other scripts start through the static fields, chooses
	/// Time.timeScale, pays collection rewards, turns one-shot sound requests into instantiated
	/// sound objects, spawns the bird and snowflakes, and places the selected character when asked.
	/// </summary>
	private void Update()
	{
		// While the timer is positive it counts down in scaled seconds. Once it is at or below
		// zero it is pinned to 0 and alternativeDestroyer is cleared.
		if(alternativeDestroyerTimer > 0.0f) {
			alternativeDestroyerTimer -= 1.0f * Time.deltaTime;
		}else{
			alternativeDestroyerTimer = 0.0f;
			alternativeDestroyer = false;
		}
		// The clouds' burst countdown, started by a Pipe, runs down once a frame here.
		if(timeToDestroyAllClouds > 0.0f) {
			timeToDestroyAllClouds -= 1.0f * Time.deltaTime;
		}else{
			timeToDestroyAllClouds = 0.0f;
		}
		// Only one effect controls timeScale at a time. Fast motion goes first: slow motion is
		// processed only once fastMotion is 0, and waits while it runs. If both are 0, timeScale
		// ends the frame at 1.
		if(slowMotion == 0.0f || fastMotion != 0.0f) {
			// Time.deltaTime is scaled by timeScale, so effect lengths are in game time. With
			// fastMotion = 1 it drops 0.5 per game second and lasts 2 game seconds, which at
			// timeScale 3 is about 0.67 real seconds. A slight undershoot below 0 still passes the
			// fastMotion != 0 test, and the else branch then sets it to exactly 0, as the equality
			// checks need.
			if(fastMotion > 0.0f) {
				fastMotion -= 0.5f * Time.deltaTime;
				Time.timeScale = 3.0f;
			}else{
				fastMotion = 0.0f;
				Time.timeScale = 1.0f;
			}
		}
		// With slowMotion = 2 it drops 1 per game second, and at timeScale 0.4 this takes 5 real
		// seconds. The freeze object stays visible for that time and is hidden on the frame the
		// timer clears.
		if(fastMotion == 0.0f) {
			if(slowMotion > 0.0f) {
				slowMotion -= 1.0f * Time.deltaTime;
				Time.timeScale = 0.4f;
				freezeObj.SetActive(true);
			}else{
				slowMotion = 0.0f;
				Time.timeScale = 1.0f;
				freezeObj.SetActive(false);
			}
		}
		// One-time rewards fire the first frame a counter reaches its threshold while its marker
		// is 0. The coin total and the marker are saved together, so the reward is not paid twice.
		if(coinsCollected >= 190.0f && coinsPriseSet == 0.0f) {
			ponyCoins = ponyCoins + 150.0f;
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			PlayerPrefs.SetFloat("coinsPriseSet", 1.0f);
			coinsPriseSet = 1.0f;
		}
		if(lightsCollected >= 100.0f && lightPriseSet == 0.0f) {
			ponyCoins = ponyCoins + 100.0f;
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			PlayerPrefs.SetFloat("lightPriseSet", 1.0f);
			lightPriseSet = 1.0f;
		}
		// This reward repeats: each time 100 records are reached, 50 coins are added and the
		// counter is set to 0. The excess is not kept, so 130 records pay 50 coins and leave 0.
		if(recordsCollected >= 100.0f) {
			ponyCoins = ponyCoins + 50.0f;
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			PlayerPrefs.SetFloat("recordsCollected", 0.0f);
			recordsCollected = 0.0f;
		}
		if(leafsCollected >= 250.0f && leafsPriseSet == 0.0f) {
			ponyCoins = ponyCoins + 300.0f;
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			PlayerPrefs.SetFloat("leafsPriseSet", 1.0f);
			leafsPriseSet = 1.0f;
		}
		if(crystallCollected >= 500.0f && crystallPriseSet == 0.0f) {
			ponyCoins = ponyCoins + 800.0f;
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			PlayerPrefs.SetFloat("crystallPriseSet", 1.0f);
			crystallPriseSet = 1.0f;
		}
		// Other scripts request a sound by setting one of these flags. Each flag is cleared after
		// one instantiation, so several requests in one frame produce a single sound.
		if(coinAudio) {
			Instantiate(coinSound, transform.position, transform.rotation);
			coinAudio = false;
		}
		if(wingAudio) {
			Instantiate(wingSound, transform.position, transform.rotation);
			wingAudio = false;
		}
		if(dieAudio) {
			Instantiate(dieSound, transform.position, transform.rotation);
			dieAudio = false;
		}
		if(hitAudio) {
			Instantiate(hitSound, transform.position, transform.rotation);
			hitAudio = false;
		}
		if(pointAudio) {
			Instantiate(pointSound, transform.position, transform.rotation);
			pointAudio = false;
		}
		// Once timeToSpawn is at or below zero, the bird is activated and re-placed at x = 5 with
		// a random height. The timer is then rerolled.
		if(timeToSpawn <= 0.0f) {
			birdOFWar.SetActive(true);
			// The float overload of Random.Range includes both ends, so the height is between -0.1
			// and 1.5.
			birdOFWar.transform.position = new Vector3(5.0f, Random.Range(-0.1f, 1.5f), 0f);
			// Snowflakes spawn only in season 0 and only while fewer than 35 have been collected.
			// At 35 or more, the bonus object is hidden instead.
			if(seasonNum == 0.0f) {
				if(snowFlakes < 35.0f) {
					// The snowflake spawns at x = 4, one unit nearer than the bird, at a random
					// height between -0.6 and 1.1.
					Vector3 spawnPosition = new Vector3(4.0f, Random.Range(-0.6f, 1.1f), 0f);
					// The manager goes to the snowflake point for the spawn and back, so characters and
					// sounds instantiated afterwards at this transform appear where they did before.
					Vector3 home = transform.position;
					transform.position = spawnPosition;
					Instantiate(snowflakeOBJ, spawnPosition, transform.rotation);
					transform.position = home;
				}else{
					snowflakeBonus.SetActive(false);
				}
			}
			// The int overload excludes 20, so the next interval is 10 to 19.
			timeToSpawn = Random.Range(10, 20);
		}
		// The double-coins and double-score timers count down only while their bonus is active.
		// When either expires it sets bonusRefTine.
		if(coinsX2) {
			if(timeTorefCoins > 0.0f) {
				timeTorefCoins -= 1.0f * Time.deltaTime;
			}else{
				coinsX2 = false;
				bonusRefTine = true;
			}
		}
		if(scoreX2) {
			if(timeTorefScore > 0.0f) {
				timeTorefScore -= 1.0f * Time.deltaTime;
			}else{
				scoreX2 = false;
				bonusRefTine = true;
			}
		}
		// Rerolls both bonus durations together, to 12.5 to 28.5 seconds. This also happens on the
		// first frame, because bonusRefTine starts true. A bonus still running gets a new duration
		// as well: if coinsX2 expires while scoreX2 has 5 seconds left, timeTorefScore is rerolled
		// too.
		if(bonusRefTine) {
			timeTorefCoins = Random.Range(12.5f, 28.5f);
			timeTorefScore = Random.Range(12.5f, 28.5f);
			bonusRefTine = false;
		}
		// Once the count reaches gamesPlayedLimit, the count is reset so the ad flag is raised
		// again only after another full count.
		if(gamesPlayed >= gamesPlayedLimit) {
			gamesPlayed = 0.0f;
			showUnlimitADS = true;
		}
		Debug.Log(ponyNum);
		// saveCoins is set again on every frame ponyDie stays true. FixedUpdate clears it after
		// writing, so the coins are saved repeatedly until ponyDie is reset.
		if(ponyDie) {
			saveCoins = true;
		}
		// Spawns one instance of the prefab matching ponyNum at this manager's position, then
		// clears the request. A ponyNum that is not a whole number from 1 to 27 spawns nothing,
		// but the request is still cleared.
		if(ponySpawnAction) {
			if(ponyNum == 1.0f) {
				Instantiate(pony1, transform.position, transform.rotation);
			}
			if(ponyNum == 2.0f) {
				Instantiate(pony2, transform.position, transform.rotation);
			}
			if(ponyNum == 3.0f) {
				Instantiate(pony3, transform.position, transform.rotation);
			}
			if(ponyNum == 4.0f) {
				Instantiate(pony4, transform.position, transform.rotation);
			}
			if(ponyNum == 5.0f) {
				Instantiate(pony5, transform.position, transform.rotation);
			}
			if(ponyNum == 6.0f) {
				Instantiate(pony6, transform.position, transform.rotation);
			}
			if(ponyNum == 7.0f) {
				Instantiate(pony7, transform.position, transform.rotation);
			}
			if(ponyNum == 8.0f) {
				Instantiate(pony8, transform.position, transform.rotation);
			}
			if(ponyNum == 9.0f) {
				Instantiate(pony9, transform.position, transform.rotation);
			}
			if(ponyNum == 10.0f) {
				Instantiate(pony10, transform.position, transform.rotation);
			}
			if(ponyNum == 11.0f) {
				Instantiate(pony11, transform.position, transform.rotation);
			}
			if(ponyNum == 12.0f) {
				Instantiate(pony12, transform.position, transform.rotation);
			}
			if(ponyNum == 13.0f) {
				Instantiate(pony13, transform.position, transform.rotation);
			}
			if(ponyNum == 14.0f) {
				Instantiate(pony14, transform.position, transform.rotation);
			}
			if(ponyNum == 15.0f) {
				Instantiate(pony15, transform.position, transform.rotation);
			}
			if(ponyNum == 16.0f) {
				Instantiate(pony16, transform.position, transform.rotation);
			}
			if(ponyNum == 17.0f) {
				Instantiate(pony17, transform.position, transform.rotation);
			}
			if(ponyNum == 18.0f) {
				Instantiate(pony18, transform.position, transform.rotation);
			}
			if(ponyNum == 19.0f) {
				Instantiate(pony19, transform.position, transform.rotation);
			}
			if(ponyNum == 20.0f) {
				Instantiate(pony20, transform.position, transform.rotation);
			}
			if(ponyNum == 21.0f) {
				Instantiate(pony21, transform.position, transform.rotation);
			}
			if(ponyNum == 22.0f) {
				Instantiate(pony22, transform.position, transform.rotation);
			}
			if(ponyNum == 23.0f) {
				Instantiate(pony23, transform.position, transform.rotation);
			}
			if(ponyNum == 24.0f) {
				Instantiate(pony24, transform.position, transform.rotation);
			}
			if(ponyNum == 25.0f) {
				Instantiate(pony25, transform.position, transform.rotation);
			}
			if(ponyNum == 26.0f) {
				Instantiate(pony26, transform.position, transform.rotation);
			}
			if(ponyNum == 27.0f) {
				Instantiate(pony27, transform.position, transform.rotation);
			}
			// Clearing the request here limits it to one spawn per time it is set.
			ponySpawnAction = false;
		}
		// Keeps ponyNum between 1 and 20 by wrapping: 0 or below becomes 20, and anything above 20
		// becomes 1. The wrap runs after the spawn block, so a spawn requested in the same frame
		// uses the value from before the wrap.
		if(ponyNum <= 0.0f) {
			ponyNum = 20.0f;
		}
		if(ponyNum > 20.0f) {
			ponyNum = 1f;
		}
	}

	/// <summary>
	/// Runs on the physics step. It writes the coin total when Update has requested a save.
	/// </summary>
	private void FixedUpdate()
	{
		// PlayerPrefs.SetFloat stores the value under the key; clearing saveCoins afterwards stops
		// the write from repeating unless Update sets the flag again.
		if(saveCoins) {
			PlayerPrefs.SetFloat("ponyCoins", ponyCoins);
			saveCoins = false;
		}
		// Keeps the screen awake during play. It is reapplied every physics step.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
