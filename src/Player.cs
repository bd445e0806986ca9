/*
 * Holds the player's saved profile: level, experience, coins, sign-in count, tickets, a stored
 * time split into six parts, best scores for the endless and timed modes on one-way and two-way
 * roads, and lock flags for each mode and road pair and for four scenes at day, dusk and night.
 * The constructor loads everything from PlayerPrefs, and each setter updates its field then writes
 * the matching key. Lock flags never stored default from the current level against GameData
 * thresholds, so curLevel is read first. Of the setters here, only Coins also calls Flush.
 */
using UnityEngine;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;
public class Player {

    /// <summary>
    /// Fixed PlayerPrefs keys with no id appended, so they hold a single profile.
    /// </summary>
    public const string STR_LEVEL = "STR_LEVEL";
    public const string STR_BESTTIME = "STR_BESTTIME";
    public const string STR_STAR = "STR_STAR";
    public const string STR_COINS = "STR_COINS";
    public const string STR_SGIN = "STR_SGIN";
    public const string STR_TICKETS = "STR_TICKETS";
    public const string STR_EXP = "STR_EXP";
    public const string STR_YEAR = "STR_YEAR";
    public const string STR_MOU = "STR_MOU";
    public const string STR_DAY = "STR_DAY";
    public const string STR_HOU = "STR_HOU";
    public const string STR_MIN = "STR_MIN";
    public const string STR_SCE = "STR_SCE";
    public const string STR_ENDLESS_ONE_SCORE = "STR_ENDLESS_ONE_SCORE";
    public const string STR_ENDLESS_TWO_SCORE = "STR_ENDLESS_TWO_SCORE";
    public const string STR_TIME_ONE_SCORE = "STR_TIME_ONE_SCORE";
    public const string STR_TIME_TWO_SCORE = "STR_TIME_TWO_SCORE";

    public const string STR_ENDLESS_ONE_WAY = "STR_ENDLESS_ONE_WAY";
    public const string STR_ENDLESS_TWO_WAY = "STR_ENDLESS_TWO_WAY";
    public const string STR_TIME_ONE_WAY = "STR_TIME_ONE_WAY";
    public const string STR_TIME_TWO_WAY = "STR_TIME_TWO_WAY";
    public const string STR_FREE_ONE_WAY = "STR_FREE_ONE_WAY";
    public const string STR_FREE_TWO_WAY = "STR_FREE_TWO_WAY";

    /// <summary>
    /// Scene lock keys form a grid of scenes 0 to 3 by day, dusk and night.
    /// </summary>
    public const string STR_SCENE0_DAY = "STR_SCENE0_DAY";
    public const string STR_SCENE1_DAY = "STR_SCENE1_DAY";
    public const string STR_SCENE2_DAY = "STR_SCENE2_DAY";
    public const string STR_SCENE3_DAY = "STR_SCENE3_DAY";

    public const string STR_SCENE0_DUSK = "STR_SCENE0_DUSK";
    public const string STR_SCENE1_DUSK = "STR_SCENE1_DUSK";
    public const string STR_SCENE2_DUSK = "STR_SCENE2_DUSK";
    public const string STR_SCENE3_DUSK = "STR_SCENE3_DUSK";

    public const string STR_SCENE0_NIGHT = "STR_SCENE0_NIGHT";
    public const string STR_SCENE1_NIGHT = "STR_SCENE1_NIGHT";
    public const string STR_SCENE2_NIGHT = "STR_SCENE2_NIGHT";
    public const string STR_SCENE3_NIGHT = "STR_SCENE3_NIGHT";

    /// <summary>
    /// Player level, starting at 1; upNeedExp is indexed by curLevel - 1.
    /// </summary>
    private int curLevel;
    private float curExp;
    /// <summary>
    /// Experience needed for the next level, taken from GameData.upNeedExp. It is set in the
    /// constructor and the CurLevel setter and is not saved itself, so a direct write lasts only
    /// until one of those runs.
    /// </summary>
    public float needExp;
    /// <summary>
    /// Best scores per mode and road type; One and Two pair with the one-way and two-way keys.
    /// </summary>
    private float endLessOneScore;
    private float endLessTwoScore;
    private float timeOneScore;
    private float timeTwoScore;
    private int coins;
    private int signDay; //记录签到

    private int tickets;//记录门票数

    /// <summary>
    /// A stored point in time kept as six ints, each saved under its own key by its own setter, so
    /// updating all of it takes six assignments.
    /// </summary>
    private int year;
    private int month;
    private int day;
    private int hour;
    private int minute;
    private int second;

    /// <summary>
    /// true means locked; these hold the loaded flags and are not recomputed when the level
    /// changes.
    /// </summary>
    private bool endlessOneWayLocked;
    private bool endlessTwoWayLocked;
    private bool timeOneWayLocked;
    private bool timeTwoWayLocked;
    private bool freeOneWayLocked;
    private bool freeTwoWayLocked;

    private bool scene0dayLocked;
    private bool scene1dayLocked;
    private bool scene2dayLocked;
    private bool scene3dayLocked;

    private bool scene0duskLocked;
    private bool scene1duskLocked;
    private bool scene2duskLocked;
    private bool scene3duskLocked;

    private bool scene0nightLocked;
    private bool scene1nightLocked;
    private bool scene2nightLocked;
    private bool scene3nightLocked;



    /// <summary>
    /// Order matters: curLevel is loaded before needExp and the lock flag defaults, which both
    /// depend on it.
    /// </summary>
    public Player() {
            // A fresh profile starts at level 1 with GameData's default coins and tickets, no
            // sign-ins and no experience.
            curLevel = PlayerPrefs.GetInt(STR_LEVEL, 1);
            coins = PlayerPrefs.GetInt(STR_COINS, GameData.defaultCoins);
            signDay = PlayerPrefs.GetInt(STR_SGIN, 0);
            tickets = PlayerPrefs.GetInt(STR_TICKETS, GameData.defaultTickets);
            curExp = PlayerPrefs.GetFloat(STR_EXP, 0);
            // With curLevel 1 this reads upNeedExp[0]; a stored level below 1 or above the table
            // length throws IndexOutOfRangeException here.
            needExp = GameData.upNeedExp[curLevel - 1];
            // Fixed defaults are used for each time part that has never been stored.
            year = PlayerPrefs.GetInt(STR_YEAR, 2017);
            month = PlayerPrefs.GetInt(STR_MOU, 7);
            day = PlayerPrefs.GetInt(STR_DAY, 1);
            hour = PlayerPrefs.GetInt(STR_HOU, 1);
            minute = PlayerPrefs.GetInt(STR_MIN, 17);
            second = PlayerPrefs.GetInt(STR_SCE, 0);

            // Best scores start at 0 until first saved.
            endLessOneScore = PlayerPrefs.GetFloat(STR_ENDLESS_ONE_SCORE, 0);

            endLessTwoScore = PlayerPrefs.GetFloat(STR_ENDLESS_TWO_SCORE, 0);

            timeOneScore = PlayerPrefs.GetFloat(STR_TIME_ONE_SCORE, 0);

            timeTwoScore = PlayerPrefs.GetFloat(STR_TIME_TWO_SCORE, 0);

            // The default applies only when the key is missing: with a threshold of 5 and curLevel
            // 3 the mode starts locked, but once a flag is saved the stored value wins whatever
            // the level.
            endlessOneWayLocked = PlayerPrefs.GetBool(STR_ENDLESS_ONE_WAY, curLevel < GameData.endlessOneWayLockedLevel);

            endlessTwoWayLocked = PlayerPrefs.GetBool(STR_ENDLESS_TWO_WAY, curLevel < GameData.endlessTwoWayLockedLevel);

            timeOneWayLocked = PlayerPrefs.GetBool(STR_TIME_ONE_WAY, curLevel < GameData.timeOneWayLockedLevel);
            timeTwoWayLocked = PlayerPrefs.GetBool(STR_TIME_TWO_WAY, curLevel < GameData.timeTwoWayLockedLevel);

            freeOneWayLocked = PlayerPrefs.GetBool(STR_FREE_ONE_WAY, curLevel < GameData.freeOneWayLockedLevel);
            freeTwoWayLocked = PlayerPrefs.GetBool(STR_FREE_TWO_WAY, curLevel < GameData.freeTwoWayLockedLevel);

            // Scene locks follow the same rule, with one threshold per scene and time of day.
            scene0dayLocked = PlayerPrefs.GetBool(STR_SCENE0_DAY,curLevel < GameData.scene0dayLockedLevel);             
            scene0duskLocked = PlayerPrefs.GetBool(STR_SCENE0_DUSK, curLevel < GameData.scene0duskLockedLevel);
            scene0nightLocked = PlayerPrefs.GetBool(STR_SCENE0_NIGHT, curLevel < GameData.scene0nightLockedLevel);

            scene1dayLocked = PlayerPrefs.GetBool(STR_SCENE1_DAY, curLevel < GameData.scene1dayLockedLevel);
            scene1duskLocked = PlayerPrefs.GetBool(STR_SCENE1_DUSK, curLevel < GameData.scene1duskLockedLevel);
            scene1nightLocked = PlayerPrefs.GetBool(STR_SCENE1_NIGHT, curLevel < GameData.scene1nightLockedLevel);

            scene2dayLocked = PlayerPrefs.GetBool(STR_SCENE2_DAY, curLevel < GameData.scene2dayLockedLevel);
            scene2duskLocked = PlayerPrefs.GetBool(STR_SCENE2_DUSK, curLevel < GameData.scene2duskLockedLevel);
            scene2nightLocked = PlayerPrefs.GetBool(STR_SCENE2_NIGHT, curLevel < GameData.scene2nightLockedLevel);

            scene3dayLocked = PlayerPrefs.GetBool(STR_SCENE3_DAY, curLevel < GameData.scene3dayLockedLevel);
            scene3duskLocked = PlayerPrefs.GetBool(STR_SCENE3_DUSK, curLevel < GameData.scene3duskLockedLevel);
            scene3nightLocked = PlayerPrefs.GetBool(STR_SCENE3_NIGHT, curLevel < GameData.scene3nightLockedLevel);



        }

        public int SignDay{
        get { return signDay; }
        set
        {
            // Overwrites the sign-in count as given; no increment or date check happens here.
            signDay = value; PlayerPrefs.SetInt(STR_SGIN, value);
        }
        }

    public int Tickets
    {
        get { return tickets; }
        // Tickets are stored as given, with no floor at 0.
        set
        { tickets = value;PlayerPrefs.SetInt(STR_TICKETS,tickets); }
    }

    public int Year
    {
        get { return year; }
        set
        {
            // Stored unchecked; the time parts are not validated against each other.
            year = value;

            PlayerPrefs.SetInt(STR_YEAR, year);
        }
    }

    public int Month
    {
        get { return month; }
        set
        {
            month = value;

            PlayerPrefs.SetInt(STR_MOU, month);
        }
    }

    public int Day
    {
        get { return day; }
        set
        {
            day = value;

            PlayerPrefs.SetInt(STR_DAY, day);
        }
    }

    public int Hour
    {
        get { return hour; }
        set
        {
            hour = value;

            PlayerPrefs.SetInt(STR_HOU, hour);
        }
    }

    public int Minute
    {
        get { return minute; }
        set
        {
            minute = value;

            PlayerPrefs.SetInt(STR_MIN, minute);
        }
    }

    public int Second
    {
        get { return second; }
        set
        {
            second = value;

            PlayerPrefs.SetInt(STR_SCE, second);
        }
    }

    public float EndLessOneScore {
            get { return endLessOneScore; }
        set {
            // Stores any value, lower ones included; no comparison with the current best is made.
            endLessOneScore = value;
            PlayerPrefs.SetFloat(STR_ENDLESS_ONE_SCORE, value);
        }
    }

    public float EndLessTwoScore {
        get { return endLessTwoScore; }
        set {
            endLessTwoScore = value;
            PlayerPrefs.SetFloat(STR_ENDLESS_TWO_SCORE, value);
        }
    }

    public float TimeOneScore {
        get { return timeOneScore; }
        set {
            timeOneScore = value;
            PlayerPrefs.SetFloat(STR_TIME_ONE_SCORE, value);
        }
    }

    public float TimeTwoScore {
        get { return timeTwoScore; }
        set {
            timeTwoScore = value;
            PlayerPrefs.SetFloat(STR_TIME_TWO_SCORE, value);
        }
    }

    public int Coins{
        get { return coins; }
        set {
                // Besides writing the key, this setter calls Flush. No range check is made, so a
                // negative balance is saved as is.
                coins = value;
                PlayerPrefs.SetInt(STR_COINS, value);
			PlayerPrefs.Flush();
            }
    }

    /// <summary>
    /// Lock setters write their key without calling Flush and leave the level untouched.
    /// </summary>
    public bool EndlessOneWayLocked {
        get { return endlessOneWayLocked; }
        set {
            endlessOneWayLocked = value;
            PlayerPrefs.SetBool(STR_ENDLESS_ONE_WAY, value);
        }
    }

    public bool EndlessTwoWayLocked{
    get { return endlessTwoWayLocked; }
    set { endlessTwoWayLocked = value;
            PlayerPrefs.SetBool(STR_ENDLESS_TWO_WAY, value);
        }
    }

    public bool TimeOneWayLocked
    {
        get { return timeOneWayLocked; }
        set { timeOneWayLocked = value;
            PlayerPrefs.SetBool(STR_TIME_ONE_WAY, value);
        }
    }

    public bool TimeTwoWayLocked
    {
        get { return timeTwoWayLocked; }
        set { timeTwoWayLocked = value;
            PlayerPrefs.SetBool(STR_TIME_TWO_WAY, value);
        }
    }

    public bool FreeOneWayLocked
    {
        get { return freeOneWayLocked; }
        set { freeOneWayLocked = value;
            PlayerPrefs.SetBool(STR_FREE_ONE_WAY, value);
        }
    }

    public bool FreeTwoWayLocked
    {
        get { return freeTwoWayLocked; }
        set { freeTwoWayLocked = value;
            PlayerPrefs.SetBool(STR_FREE_TWO_WAY, value);
        }
    }

    /// <summary>
    /// Scene lock setters follow the same pattern for the scene and time-of-day grid.
    /// </summary>
    public bool Scene0DayLocked {
        get { return scene0dayLocked; }
        set {
            scene0dayLocked = value;
            PlayerPrefs.SetBool(STR_SCENE0_DAY, value);
        }
    }

    public bool Scene1DayLocked {
        get { return scene1dayLocked; }
        set {
            scene1dayLocked = value;
            PlayerPrefs.SetBool(STR_SCENE1_DAY, value);
        }
    }

    public bool Scene2DayLocked {
        get { return scene2dayLocked; }
        set {
            scene2dayLocked = value;
            PlayerPrefs.SetBool(STR_SCENE2_DAY, value);
        }
    }

    public bool Scene3DayLocked {
        get { return scene3dayLocked; }
        set {
            scene3dayLocked = value;
            PlayerPrefs.SetBool(STR_SCENE3_DAY, value);
        }
    }

    public bool Scene0DuskLocked {
        get { return scene0duskLocked; }
        set {
            scene0duskLocked = value;
            PlayerPrefs.SetBool(STR_SCENE0_DUSK, value);
        }
    }

    public bool Scene1DuskLocked {
        get { return scene1duskLocked; }
        set {
            scene1duskLocked = value;
            PlayerPrefs.SetBool(STR_SCENE1_DUSK, value);
        }
    }

    public bool Scene2DuskLocked {
        get { return scene2duskLocked; }
        set {
            scene2duskLocked = value;
            PlayerPrefs.SetBool(STR_SCENE2_DUSK, value);
        }
    }

    public bool Scene3DuskLocked {
        get { return scene3duskLocked; }
        set {
            scene3duskLocked = value;
            PlayerPrefs.SetBool(STR_SCENE3_DUSK, value);
        }
    }

    public bool Scene0NightLocked {
        get { return scene0nightLocked; }
        set {
            scene0nightLocked = value;
            PlayerPrefs.SetBool(STR_SCENE0_NIGHT, value);
        }
    }

    public bool Scene1NightLocked {
        get { return scene1nightLocked; }
        set {
            scene1nightLocked = value;
            PlayerPrefs.SetBool(STR_SCENE1_NIGHT, value);
        }
    }

    public bool Scene2NightLocked {
        get { return scene2nightLocked; }
        set {
            scene2nightLocked = value;
            PlayerPrefs.SetBool(STR_SCENE2_NIGHT, value);
        }
    }

    public bool Scene3NightLocked {
        get { return scene3nightLocked; }
        set {
            scene3nightLocked = value;
            PlayerPrefs.SetBool(STR_SCENE3_NIGHT, value);
        }
    }

    public int CurLevel
    {
        get { return curLevel; }
        set
        {
            // Assigns the field, refreshes needExp from upNeedExp[value - 1], then saves; e.g.
            // setting 3 makes needExp upNeedExp[2]. A value outside 1 to upNeedExp.Length throws
            // after the field changes, so the new level stays in memory but is not saved.
            curLevel = value;
            needExp = GameData.upNeedExp[curLevel - 1];
            PlayerPrefs.SetInt(STR_LEVEL, value);
        }
    }

    public float CurrentExp
    {
        get { return curExp; }
        set
        {
            // Only stores the experience; reaching needExp does not raise the level here.
            curExp = value;
            PlayerPrefs.SetFloat(STR_EXP, value);
        }
    }
}
