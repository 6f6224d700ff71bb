/*
 * Draws the main menu with Unity's immediate-mode GUI: a coin count, arrows to step through
 * characters, an unlock-or-play button, and leaderboard, snowflake and exit buttons. It reads and
 * writes static GameManager state, and its buttons mostly set GameManager flags rather than acting
 * directly. Lock state and prices are looked up by reflection from names built on ponyNum, so
 * GameManager's ponyACTn fields and this class's ponyNPrice fields must keep those exact names.
 * Start sizes the fonts and activates Play Games before the menu is used.
 */
using UnityEngine;
    using GooglePlayGames;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.SavedGame;
    using UnityEngine.SocialPlatforms;
public partial class gameGUI : MonoBehaviour {
    bool showAllertLB;
    public GUIStyle playButton;
    public GUIStyle lockUnlockButton;
    public GUIStyle spPreButton;
    public GUIStyle spNextButton;
    public GUIStyle spCoinText;
    public GUIStyle leaderBoardsButton;
    public GUIStyle exitButton;
    public GUIStyle redAllert;
    //weather
    public GUIStyle snowflakeButton;
    public GUIStyle sunButton;

    //QUESTS
    public GUIStyle questsButton;
    /// <summary>
    /// Read in OnGUI by the name "pony" + number + "Price", so renaming one breaks the unlock
    /// button for that character.
    /// </summary>
    public float pony2Price;
    public float pony3Price;
    public float pony4Price;
    public float pony5Price;
    public float pony6Price;
    public float pony7Price;
    public float pony8Price;
    public float pony9Price;
    public float pony10Price;
    public float pony11Price;
    public float pony12Price;
    public float pony13Price;
    public float pony14Price;
    public float pony15Price;
    public float pony16Price;
    public float pony17Price;
    public float pony18Price;
    public float pony19Price;
    public float pony20Price;
    public float pony21Price;
    public float pony22Price;
    public float pony23Price;
    public float pony24Price;
    public float pony25Price;
    public float pony26Price;
    public float pony27Price;
    bool sendScore;
    bool showLeaderBoadr;
    bool sl1;
    bool sl2;
    bool sl3;
    bool sl4;
    public GUIStyle QuestsCoins;
    public GUIStyle QuestsLight;
    public GUIStyle QuestsRecords;
    public GUIStyle QuestsLeafs;
    public GUIStyle QuestsCrystals;
    public GUIStyle QuestsDiscriptionText;

    // Use this for initialization
    void Start () {
        // Font sizes follow screen width by integer division, e.g. 1080 / 16 = 67.
        exitButton.fontSize = Screen.width / 16;
        spCoinText.fontSize = Screen.width / 16;
        lockUnlockButton.fontSize = Screen.width / 16;
        leaderBoardsButton.fontSize = Screen.width / 16;

        // Makes Play Games the active Social platform, so the Social.localUser calls in OnGUI go
        // through it.
        PlayGamesPlatform.Activate();
        sendScore = false;
        showAllertLB = false;
    }

    /// <summary>
    /// The menu's buttons, hidden while a character slides. A character whose ponyACTn is 0 is
    /// locked (character 1 never is) and shows its price in place of the play button.
    /// </summary>
    void OnGUI () {
        if (!GameManager.hideButttons) {
            float w = Screen.width;
            // On a 1080x1920 screen y = 960 + 270 = 1230; the play or unlock button (180 tall)
            // sits there, with leaderboard at 1410, snowflakes at 1545 and exit at 1680.
            float y = Screen.height / 2 + w / 4;
            GUI.Box (new Rect (0, w / 32, w, w / 10), Word ("монеты: ", "монети: ", "coin: ") + GameManager.ponyCoins, spCoinText);
            if (GUI.Button (new Rect (0, Screen.height / 2, w / 5, w / 5), "<", spPreButton)) {
                // Both arrows set menuSlideRight and hideButttons, so the whole menu disappears
                // until hideButttons is false again.
                GameManager.ponyNum--;
                GameManager.menuSlideRight = true;
                GameManager.hideButttons = true;
            }
            if (GUI.Button (new Rect (w - w / 5, Screen.height / 2, w / 5, w / 5), ">", spNextButton)) {
                GameManager.ponyNum++;
                GameManager.menuSlideRight = true;
                GameManager.hideButttons = true;
            }
            // Returns null when GameManager has no public static field of that name; the null
            // check then shows the play button.
            System.Reflection.FieldInfo unlocked = typeof(GameManager).GetField ("ponyACT" + GameManager.ponyNum);
            // The cast requires the field to be a float; 0 marks the character as locked.
            if (unlocked != null && (float)unlocked.GetValue (null) == 0.0f) {
                float price = (float)GetType ().GetField ("pony" + GameManager.ponyNum + "Price").GetValue (this);
                // The button is drawn either way, but the purchase only runs with enough coins:
                // with 50 coins and a price of 100, a press does nothing.
                if (GUI.Button (new Rect (w / 4, y, w / 2, w / 6), Word ("открыть за ", "відкрити за ", "unlock for ") + price, lockUnlockButton) && GameManager.ponyCoins >= price) {
                    GameManager.ponyCoins -= price;
                    unlocked.SetValue (null, 1.0f);
                    // Both values are saved so the unlock and the reduced coin total survive a
                    // restart.
                    PlayerPrefs.SetFloat ("ponyCoins", GameManager.ponyCoins);
                    PlayerPrefs.SetFloat ("ponyACT" + GameManager.ponyNum, 1.0f);
                }
            } else if (GUI.Button (new Rect (w / 4, y, w / 2, w / 6), Word ("играть", "грати", "play"), playButton)) {
                GameManager.gameStartInMenu = true;
                GameManager.hideButttons = true;
            }
            if (GUI.Button (new Rect (w / 4, y + w / 6, w / 2, w / 8), Word ("рекорды", "рекорди", "leaderboard"), leaderBoardsButton)) {
                if (!Social.localUser.authenticated) {
                    // Sign-in runs with an empty callback, so its result is ignored and sendScore
                    // is set whether or not it succeeds.
                    Social.localUser.Authenticate ((bool success) => {});
                }
                sendScore = true;
            }
            if (GUI.Button (new Rect (w / 4, y + w / 6 + w / 8, w / 2, w / 8), Word ("снежинки", "сніжинки", "snowflakes"), snowflakeButton)) {
                // Each press flips the flag, opening or closing the snowflake window.
                GameManager.menuWindowActive = !GameManager.menuWindowActive;
            }
            if (GUI.Button (new Rect (w / 4, y + w / 6 + w / 4, w / 2, w / 8), Word ("выход", "вихід", "exit"), exitButton)) {
                Application.Quit ();
            }
        }
    }

    /// <summary>
    /// Picks a menu word for the device language: Russian, Ukrainian, else English.
    /// </summary>
    string Word (string ru, string ua, string en) {
        // Russian is checked first, so it wins if both language flags are set.
        if (GameManager.RussianLanguage) {
            return ru;
        } else if (GameManager.UkrainianLanguage) {
            return ua;
        } else {
            return en;
        }
    }
	
    
}
