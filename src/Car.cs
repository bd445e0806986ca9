/*
 * Represents one car's saved upgrade state and derives its stats and upgrade costs from GameData
 * tables. The constructor reads the lock flag, four upgrade levels and color from PlayerPrefs
 * under keys built as a constant prefix plus id, so each car id has its own entries. Each property
 * setter updates its field and writes the same key back. The level fields index shared GameData
 * cost tables for the Next*Coins properties, and the per-car stat rows such as
 * GameData.carSpeed[id] for current and next stat values.
 */
using UnityEngine;
using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;
public class Car {

    /// <summary>
    /// Key prefix; the car id is appended, so car 3's lock flag is stored under "C.active3".
    /// </summary>
    public const string STR_CARACTIVE = "C.active";
    
    /// <summary>
    /// Prefixes for the per-car level and color keys, each suffixed with the id like the lock key.
    /// </summary>
    public const string INT_SPEEDLEVEL = "INT_SPEEDLEVEL";
    public const string INT_BRAKELEVEL = "INT_BRAKELEVEL";
    public const string INT_FUELLEVEL = "INT_FUELLEVEL";
    public const string INT_ACCLEVEL = "INT_ACCLEVEL";
    public const string STR_COLOR = "STR_COLOR";

    public float brakePower;
    public CarLevel carLevel;
    public float currentFuel;
    public float currentSpeed;
    public float enginePower;
    public int id;
    private bool locked;
    private int fuelLevel;
    private int speedLevel;
    private int brakeLevel;
    private int accLevel;
    private Color color;

    public float maxSteerAngle;
    public string name;
    public int price;

    /// <summary>
    /// Requires GameContext.gameContext.prefabs and GameData.price to have an entry at id. With
    /// nothing stored, a car starts locked at level 0 in all four upgrades.
    /// </summary>
    public Car(int id){
        this.id = id;
        locked = PlayerPrefs.GetBool(STR_CARACTIVE + id,true);
        speedLevel = PlayerPrefs.GetInt (INT_SPEEDLEVEL+id, 0);
        brakeLevel = PlayerPrefs.GetInt (INT_BRAKELEVEL+id,0);
        fuelLevel = PlayerPrefs.GetInt (INT_FUELLEVEL+id, 0);
        accLevel = PlayerPrefs.GetInt (INT_ACCLEVEL+id, 0);
        // The default color comes from the prefab body material's "_DiffuseColor" property, so an
        // unsaved car shows its material color.
        color = PlayerPrefs.GetColor (STR_COLOR + id, GameContext.gameContext.prefabs [id].bodyMaterial.GetColor("_DiffuseColor"));
        price = GameData.price [id];    
    }

    public Color Color {
        get{ return color;}
        // Persisted on every assignment, without a Flush call here.
        set{ color=value; PlayerPrefs.SetColor(STR_COLOR+id,value);}
    }

    public bool Locked{
        get { return locked; }
        set
        {
			locked= value;
			// Unlike the other setters in this class, this one calls Flush after the write.
			PlayerPrefs.SetBool(STR_CARACTIVE+id,value);
			PlayerPrefs.Flush(); }
    }

    /// <summary>
    /// Upgrade levels are 0-based indexes into both the GameData cost tables and this car's stat
    /// rows; setters store any int without a range check.
    /// </summary>
    public int SpeedLevel{
        get { return speedLevel; }
        set
        {
            speedLevel = value;
            PlayerPrefs.SetInt(INT_SPEEDLEVEL + id, value);
        }
    }

    public int BrakeLevel
    {
        get { return brakeLevel; }
        set
        {
            brakeLevel = value;
            PlayerPrefs.SetInt(INT_BRAKELEVEL + id, value);
        }
    }

    public int FuelLevel
    {
        get { return fuelLevel; }
        set
        {
            fuelLevel = value;
            PlayerPrefs.SetInt(INT_FUELLEVEL + id, value);
        }
    }

    public int AccLevel
    {
        get { return accLevel; }
        set
        {
            accLevel = value;
            PlayerPrefs.SetInt(INT_ACCLEVEL + id, value);
        }
    }

    /// <summary>
    /// Cost of the next speed upgrade, read from the shared GameData.maxspeed table at the current
    /// level, or 0 once the level reaches the table length. E.g. with 5 entries, level 4 costs
    /// maxspeed[4] and level 5 gives 0.
    /// </summary>
    public int NextSpeedCoins
    {
        get
        {
            if (SpeedLevel < GameData.maxspeed.Length)
            {
                return GameData.maxspeed[SpeedLevel];
            }
            return 0;
        }
    }

    /// <summary>
    /// Brake, fuel and acceleration costs follow the same scheme over GameData.brake, fuel and acc.
    /// </summary>
    public int NextBrakeCoins
    {
        get
        {
            if (BrakeLevel < GameData.brake.Length)
            {
                return GameData.brake[brakeLevel];
            }
            return 0;
        }
    }

    public int NextFuelCoins
    {
        get
        {
            if (FuelLevel < GameData.fuel.Length)
            {
                return GameData.fuel[FuelLevel];
            }
            return 0;
        }
    }

    public int NextAccCoins
    {
        get
        {
            if (AccLevel < GameData.acc.Length)
            {
                return GameData.acc[AccLevel];
            }
            return 0;
        }
    }

    /// <summary>
    /// Current top speed from this car's row GameData.carSpeed[id]. When the level equals the row
    /// length, the last entry is returned; e.g. a row of 4 at level 4 gives carSpeed[id][3], while
    /// level 2 gives carSpeed[id][2].
    /// </summary>
    public float MaxSpeed
    {
        get
        {
            if (speedLevel >= GameData.carSpeed[id].Length)
            {
                return GameData.carSpeed[id][speedLevel-1];
            }
            return GameData.carSpeed[id][speedLevel];
        }
    }

    /// <summary>
    /// Brake and Fuel use the same fallback as MaxSpeed on their own rows.
    /// </summary>
    public float Brake
    {
        get
        {
            if (brakeLevel >= GameData.carBrake[id].Length)
            {
                return GameData.carBrake[id][brakeLevel - 1];
            }
            return GameData.carBrake[id][brakeLevel];
        }
    }

    public float Fuel
    {
        get
        {
            if (fuelLevel >= GameData.carFuel[id].Length)
            {
                return GameData.carFuel[id][fuelLevel - 1];
            }
            return GameData.carFuel[id][fuelLevel];
        }
    }

    public float Acc
    {
        get
        {
            // This test is an equality, so only a level exactly equal to the row length falls back
            // to the last entry.
            if (accLevel == GameData.carAcc[id].Length)
            {
                return GameData.carAcc[id][accLevel - 1];
            }
            return GameData.carAcc[id][accLevel];
        }
    }

    /// <summary>
    /// Stat the next upgrade would give, or 0 when no higher entry exists. With a row of 4, level 2
    /// returns carSpeed[id][3] and level 3 returns 0.
    /// </summary>
    public float NextMaxSpeed
    {
        get
        {
            if (speedLevel + 1 >= GameData.carSpeed[id].Length)
            {
                return 0;
            }
            return GameData.carSpeed[id][speedLevel+1];
        }
    }

    /// <summary>
    /// Same rule as NextMaxSpeed, applied to the brake, fuel and acceleration rows.
    /// </summary>
    public float NextBrake
    {
        get
        {
            if (brakeLevel+1>= GameData.carBrake[id].Length)
            {
                return 0;
            }
            return GameData.carBrake[id][brakeLevel+1];
        }
    }

    public float NextFuel
    {
        get
        {
            if (fuelLevel + 1 >= GameData.carFuel[id].Length)
            {
                return 0;
            }
            return GameData.carFuel[id][fuelLevel+1];
        }
    }

    public float NextAcc
    {
        get
        {
            if (accLevel+1 >= GameData.carAcc[id].Length)
            {
                return 0;
            }
            return GameData.carAcc[id][accLevel+1];
        }
    }

}
