/*
 * Describes one map: its fixed setup comes from GameData arrays indexed by map id, and its locked
 * and completed flags come from PlayerPrefs. The id constructor copies its setup values once, so
 * later changes to GameData are not seen by an existing Map. The Locked and Complete setters write
 * their key, prefix plus id, on each assignment without calling Flush. The parameterless
 * constructor sets nothing, leaving id 0 and all fields at their defaults.
 */
using UnityEngine;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class Map {

        public const string STR_MAPLOCKED = "STR_MAPLOCKED";
        public const string STR_MAPTYPESCORE = "STR_MAPTYPESCORE";
        public const string STR_COMPLETE = "STR_COMPLETE";

        private int id;
        private bool complete;
        private bool locked;

        public string name;
        public float useTime;
        public int sceneId;
        public int weather;
        public GameMode gameMode;
        public GameWay gameWay;
        public GameType gameType;
        public int passTime;
        public int yellowCard;
        public int greenCard;
        public int blueCard;
        public float distance;
        public int missNum;
        public int award;
        public int exp;
        public int aiNum;

        public Map(int id){
            this.id = id;
            // Stored flags default to locked and not complete for a map never saved.
            locked = PlayerPrefs.GetBool (STR_MAPLOCKED + id, true);
            complete = PlayerPrefs.GetBool(STR_COMPLETE + id,false);
            sceneId = GameData.sceneID[id];
            weather = GameData.weather [id];
            // Casts follow enum order, so roadType 1 becomes GameWay.Two and gameType 0 becomes
            // GameType.Prop.
            gameWay = (GameWay)GameData.roadType [id];
            gameType = (GameType)GameData.gameType [id];
            passTime = GameData.passTimes [id];
            yellowCard = GameData.yellowCard [id];
            greenCard = GameData.greenCard [id];
            blueCard = GameData.blueCard [id];
            distance = GameData.distance [id];
            missNum = GameData.missNum [id];
            aiNum = GameData.aiNum [id];
            // Maps built from an id are career maps; gameMode is not read from GameData.
            gameMode = GameMode.CAREER;
            exp = GameData.exp [id];
            award = GameData.award [id];

        }

        /// <summary>
        /// Setters on an instance built here use id 0's keys, e.g. "STR_MAPLOCKED0".
        /// </summary>
        public Map(){


        }

    
        public bool Locked{
            get{ return locked; }
            set{
                locked = value;
                PlayerPrefs.SetBool (STR_MAPLOCKED + id, value);
}
        }

        public int Id{
        get { return id; }
    }

    public bool Complete{
        get { return complete; }
    set {
            complete = value;
            PlayerPrefs.SetBool(STR_COMPLETE + id, value);
        }
    }

    public enum GameType
    {
        Prop, /*道具*/
        Distance,/*距离*/
        Miss, /*人数*/
        Nothing/*没有*/,
    }

    public enum GameMode {
        CAREER, /*挑战*/
        ENDLESS,/*无尽*/
        TIME, /*计时*/
        FREE /*自由*/
    }

    public enum GameWay{
        One, /*单行*/
        Two,/*双向*/
        No /*无*/
    }  
}
