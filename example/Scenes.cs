// The scenes the scripts load, built in code as a scene file would lay them out: 0 disclaimer,
// 1 menu, 2 "load", 3 winter game. Art is a blank placeholder; numbers a designer sets are chosen
// so that the game plays.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// One sprite for each digit, named by its value, so Describe can print score digits as text.
	/// Every digit display shares this array.
	/// </summary>
	static readonly Sprite[] digits = Enumerable.Range(0, 10).Select(i => new Sprite { name = i.ToString() }).ToArray();

	public static void Register()
	{
		Engine.AddScene(0, "disclaimer", Disclaimer);
		Engine.AddScene(1, "menu", Menu);
		Engine.AddScene(2, "load", Load);
		Engine.AddScene(3, "winter", Game);
	}

	static void Disclaimer()
	{
		Manager(0, i => Make("pony" + i), null, null);
		Make("disclater").AddComponent<disclater>();
	}

	static void Menu()
	{
		// GameManager stands left of the origin, so that each character it spawns slides in.
		Manager(-1.8f, MenuPony, null, null);
		var menu = Make("gameGUI").AddComponent<gameGUI>();
		// Prices are set for ponies 2 to 27 at 50 times the number, so pony5Price is 250. Pony 1
		// gets no price here.
		for (int i = 2; i <= 27; i++) Set(menu, "pony" + i + "Price", 50f * i);
		var background = Make("MainMenuBGcontroller").AddComponent<MainMenuBGcontroller>();
		// The window slides in from the left the first time it opens.
		background.menuWinterActive = Make("snowflakeWindow", -1.8f, 0, active: false);
		background.menuWinterActive.AddComponent<cmnIN>();
		background.numOfSnowflake = Text("numOfSnowflake", "", 0, 0.1f, background.menuWinterActive);
		background.snowfText = Text("snowfText", "", 0, -0.1f, background.menuWinterActive);
		background.summerBG = Make("summerBG");
		background.winterBG = Make("winterBG");
	}

	static GameObject MenuPony(int i)
	{
		var pony = Box(Make("pony" + i), 0.4f, 0.4f);
		pony.AddComponent<mnIN>();
		pony.AddComponent<mnOUT>();
		return pony;
	}

	static void Load()
	{
		Manager(0, i => Make("pony" + i), null, null);
		var load = Make("asLoad").AddComponent<asLoad>();
		load.winter = Make("winter");
		load.summer = Make("summer");
	}

	static void Game()
	{
		var snow = Make("snowflakeBonus");
		// The enemy starts inactive, far to the right, with the bird tag that BirdController tests
		// for.
		var enemy = Box(Make("birdOFWar", 5, 0, active: false, tag: "bird"), 0.25f, 0.2f);
		var enemyEngine = enemy.AddComponent<birdEngine>();
		enemyEngine.moveSpeed = 1.2f;
		enemyEngine.warning = Text("warning", "!", 0.6f, 0.5f, active: false);
		Manager(0, i => Make("pony" + i), enemy, snow);

		var controllerObject = Make("GameController");
		var controller = controllerObject.AddComponent<GameController>();
		var generator = controllerObject.AddComponent<PipeGenerator>();
		generator.PipePrefab = PipePrefab();
		generator.RespawnTime = 2.0f;
		controller.MainScores = Digits("MainScores", 0, 1.3f, null);
		// The ready screen must start active, because GameController.Start finds it by name and
		// GameObject.Find skips inactive objects. It sits above the view until Start moves it to
		// the origin.
		Make("ReadyScreen", 0, 3);

		// EndGame finds this object by its ScoreScreen tag and moves it to the origin. Its
		// Animator stays off until EndGame turns it on.
		var scoreScreen = Make("ScoreScreen", 10, 0, tag: "ScoreScreen");
		scoreScreen.AddComponent<Animator>().enabled = false;
		var scoreMenu = scoreScreen.AddComponent<ScoreScreenMenu>();
		scoreMenu.ScoreDigits = Digits("ScoreDigits", 0, 0.5f, scoreScreen);
		scoreMenu.RecordDigits = Digits("RecordDigits", 0, 0.2f, scoreScreen);
		Box(Make("restart", 0, -0.85f, scoreScreen), 0.5f, 0.2f).AddComponent<RestartButton>();

		var bird = Box(Make("Bird", -0.4f, 0.2f, tag: "Player"), 0.2f, 0.2f);
		// The body starts kinematic, so the bird does not fall until the first Wing call.
		bird.AddComponent<Rigidbody2D>().isKinematic = true;
		bird.AddComponent<Animator>();
		var birdController = bird.AddComponent<BirdController>();
		birdController.JumpForce = 1.5f;
		// Die calls EndGame through this object, so it must be the one that holds GameController.
		birdController.gameControllerObj = controllerObject;
		birdController.minus20 = Text("minus20", "-20", -0.4f, 0.8f, active: false);
		birdController.deadPartical = Make("deadPartical", 0, 0, bird, false);
		bird.AddComponent<coinTracker>();
		// All 27 characters are assigned, because GameController.Start calls SetActive on each
		// one.
		for (int i = 1; i <= 27; i++) Set(controller, "pony" + i, Make("pony" + i, 0, 0, bird));

		Make("gamePlayGUI").AddComponent<gamePlayGUI>().snowBonusActiv = snow;

		var spawner = Make("SPAWNERbonuses").AddComponent<SPAWNERbonuses>();
		spawner.clocsBonus = Pickup<clocsBonus>("clocsBonus");
		spawner.clocsBonus.GetComponent<clocsBonus>().MONEY = Text("clocsMoney", "+50$", 0, 0.9f, active: false);
		spawner.paperBonus = Pickup<timeBonus>("paperBonus");
		spawner.featherBonus = Pickup<featherBonus>("featherBonus");
		spawner.bellBonus = Pickup<bellBonus>("bellBonus");
		var bellLabel = Text("bellCoins", "", 0, 0.9f, active: false);
		bellLabel.AddComponent<bellCoinRanger>();
		spawner.bellBonus.GetComponent<bellBonus>().MONEY = bellLabel;
		spawner.bombBonus = Pickup<bombBonus>("bombBonus");

		var bonuses = Make("bonusSpawner").AddComponent<bonusSpawner>();
		bonuses.coinsBonus = Engine.Prefab(Box(Make("coinsBonus"), 0.2f, 0.2f));
		bonuses.coinsBonus.AddComponent<coinsBonus>();
		bonuses.scoreBonus = Engine.Prefab(Box(Make("scoreBonus"), 0.2f, 0.2f));
		bonuses.scoreBonus.AddComponent<scoresBonus>();
		bonuses.lifesBonus = Engine.Prefab(Box(Make("lifesBonus"), 0.2f, 0.2f));
		bonuses.lifesBonus.AddComponent<lifeBonus>();
		bonuses.cbUI = Text("coinsX2", "coins x2", -0.6f, 1.1f, active: false);
		bonuses.sbUI = Text("scoreX2", "score x2", -0.6f, 1.0f, active: false);
		bonuses.lbUI = Text("lifePl1", "+1 life", -0.6f, 0.9f, active: false);

		for (int i = 0; i < 3; i++) Box(Make("coin", 2 + 0.3f * i, 0.3f), 0.15f, 0.15f).AddComponent<coinS>();

		var times = Make("bgTimes").AddComponent<bgTimes>();
		times.bg1 = Background("night");
		times.bg2 = Background("sunrise");
		times.bg3 = Background("day");
		var flying = Make("flyingCloud", 0.6f, 0).AddComponent<flyingPipeAnim>();
		for (int i = 1; i <= 6; i++) Set(flying, "pipe" + i, Make("pipe" + i, 0, 0, flying.gameObject, false));
		Make("spike", 0.3f, 1.4f).AddComponent<SPIKErOTATE>();
	}

	/// <summary>One obstacle column: its own box is the score box, six hidden clouds, the burst, a coin and a crystal.</summary>
	static GameObject PipePrefab()
	{
		// The Scores tag makes BirdController score once when it passes this box. The box is 4
		// tall so it spans the whole column.
		var pipeObject = Box(Make("Pipe", tag: "Scores"), 0.1f, 4f);
		var pipe = pipeObject.AddComponent<Pipe>();
		for (int i = 1; i <= 6; i++)
		{
			// Clouds carry the Obstacle tag and start inactive. They are stacked 0.1 apart, from y
			// -0.2 up to 0.3.
			var cloud = Box(Make("could" + i, 0, -0.3f + 0.1f * i, pipeObject, false, "Obstacle"), 0.5f, 0.5f);
			cloud.AddComponent<pipeRot>();
			Set(pipe, "could" + i, cloud);
		}
		pipe.bum = Make("bum", 0, 0, pipeObject, false);
		pipe.bum.AddComponent<bumMo>().moveSpeed = 0.005f;
		pipe.bum.AddComponent<bumdest>().timeToDie = 1.0f;
		var gold = Box(Make("gold", 0.35f, 0.3f, pipeObject), 0.15f, 0.15f);
		gold.AddComponent<coinController>().blumObj = Make("blum", 0, 0, gold, false);
		Make("crystal", 0.5f, 0, pipeObject).AddComponent<cryPipeMove>();
		return Engine.Prefab(pipeObject);
	}

	/// <summary>A timed pickup: it moves left, has an effect child and a tracker trigger.</summary>
	static GameObject Pickup<T>(string name) where T : MonoBehaviour, new()
	{
		var pickup = Box(Make(name), 0.2f, 0.2f);
		pickup.AddComponent<bonusMOVE>();
		// The field is set by name because T is generic. Each pickup type needs a public blumObj
		// field, or GetField returns null and the call throws.
		Set(pickup.AddComponent<T>(), "blumObj", Make("blum", 0, 0, pickup, false));
		Box(Make("bonusTracker", 0, 0, pickup), 0.2f, 0.2f);
		return Engine.Prefab(pickup);
	}

	/// <summary>GameManager, which every scene has, with its overlay, sounds, characters, enemy and snowflakes.</summary>
	static void Manager(float x, Func<int, GameObject> pony, GameObject birdOFWar, GameObject snowflakeBonus)
	{
		var manager = Make("GameManager", x, 0).AddComponent<GameManager>();
		manager.freezeObj = Text("freeze", "freeze", 0, 0.25f, active: false);
		manager.coinSound = Sound("coin");
		manager.wingSound = Sound("wing");
		manager.dieSound = Sound("die");
		manager.hitSound = Sound("hit");
		manager.pointSound = Sound("point");
		for (int i = 1; i <= 27; i++) Set(manager, "pony" + i, Engine.Prefab(pony(i)));
		// Scenes with no enemy or snowflake bonus get an inactive or plain placeholder, so those
		// fields are never null.
		manager.birdOFWar = birdOFWar ?? Make("birdOFWar", active: false);
		manager.snowflakeBonus = snowflakeBonus ?? Make("snowflakeBonus");
		var snowflake = Box(Make("snowflake"), 0.2f, 0.2f);
		snowflake.AddComponent<bonusMOVE>();
		snowflake.AddComponent<snowFlake>();
		manager.snowflakeOBJ = Engine.Prefab(snowflake);
	}

	static GameObject Sound(string name)
	{
		var sound = Make(name);
		sound.AddComponent<audioContollFall>().TimeToFall = 0.3f;
		return Engine.Prefab(sound);
	}

	static ScoresController Digits(string name, float x, float y, GameObject parent)
	{
		var scores = Make(name, x, y, parent).AddComponent<ScoresController>();
		scores.FirstLetter = Make("tens", -0.05f, 0, scores.gameObject).AddComponent<SpriteRenderer>();
		// The tens digit sits 0.05 left of the display's centre and the units digit 0.05 right.
		scores.SecondLetter = Make("units", 0.05f, 0, scores.gameObject).AddComponent<SpriteRenderer>();
		scores.Numbers = digits;
		return scores;
	}

	static GameObject Background(string name)
	{
		var background = Make(name);
		background.AddComponent<SpriteRenderer>();
		return background;
	}

	static GameObject Text(string name, string text, float x, float y, GameObject parent = null, bool active = true)
	{
		var textObject = Make(name, x, y, parent, active);
		textObject.AddComponent<TextMesh>().text = text;
		return textObject;
	}

	static GameObject Box(GameObject go, float width, float height)
	{
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	/// <summary>A scene object at (x, y) from its parent.</summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent?.transform;
		// The position is set after the parent, so x and y are relative to that parent.
		go.transform.localPosition = new Vector3(x, y, 0);
		// Activation is set last, after the tag, parent and position are in place.
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// GetField finds only public fields. A misspelled name returns null and the call throws a
	/// NullReferenceException.
	/// </summary>
	static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);
}
