/*
 * Checks Car, Map and Player against the GameData tables and against saved values. Each test class
 * clears PlayerPrefs in its constructor, and xUnit builds a new instance for every test, so each
 * test starts from the defaults. Persistence is shown by setting a value on one object and reading
 * it back from a new object with the same id.
 */
using System;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

// PlayerPrefs and the engine's statics are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CarTests
{
    public CarTests()
    {
        PlayerPrefs.DeleteAll();
        // Waking the GameContext sets GameContext.gameContext, whose prefab colours the first test
        // compares a new car's colour against.
        SceneBuilder.BuildContext();
    }

    [Fact]
    public void ANewCarIsLockedAtLevelZeroWithItsPrefabColourAndPrice()
    {
        Car car = new Car(1);

        Assert.True(car.Locked);
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { car.SpeedLevel, car.BrakeLevel, car.FuelLevel, car.AccLevel });
        Assert.Equal(GameContext.gameContext.prefabs[1].bodyMaterial.GetColor("_DiffuseColor"), car.Color);
        Assert.Equal(GameData.price[1], car.price);
    }

    [Fact]
    public void StatsNextStatsAndNextCostsFollowTheLevels()
    {
        // A stat reads its car's row at the level, the next stat reads it at level + 1, and the
        // cost reads the shared table at the level. For car 2 at speed level 1 that gives
        // carSpeed[2][1] = 175, next 190, and cost maxspeed[1] = 1000.
        Car car = new Car(2) { SpeedLevel = 1, BrakeLevel = 2, FuelLevel = 3, AccLevel = 0 };

        Assert.Equal(new[] { GameData.carSpeed[2][1], GameData.carBrake[2][2], GameData.carFuel[2][3], GameData.carAcc[2][0] },
            new[] { car.MaxSpeed, car.Brake, car.Fuel, car.Acc });
        Assert.Equal(new[] { GameData.carSpeed[2][2], GameData.carBrake[2][3], GameData.carFuel[2][4], GameData.carAcc[2][1] },
            new[] { car.NextMaxSpeed, car.NextBrake, car.NextFuel, car.NextAcc });
        Assert.Equal(new[] { GameData.maxspeed[1], GameData.brake[2], GameData.fuel[3], GameData.acc[0] },
            new[] { car.NextSpeedCoins, car.NextBrakeCoins, car.NextFuelCoins, car.NextAccCoins });
    }

    [Fact]
    public void AtAndPastTheTopLevelNothingIsNextAndTheStatStaysTheLast()
    {
        // The stat rows have five entries, so level 4 is the last and 5 lies past it. The cost
        // tables have four, so no upgrade remains at 4. Both levels must give the last stat and 0
        // for the next stat and cost instead of indexing out of range.
        float[] last = { GameData.carSpeed[0][4], GameData.carBrake[0][4], GameData.carFuel[0][4], GameData.carAcc[0][4] };
        foreach (int level in new[] { 4, 5 })
        {
            Car car = new Car(0) { SpeedLevel = level, BrakeLevel = level, FuelLevel = level, AccLevel = level };

            Assert.Equal(last, new[] { car.MaxSpeed, car.Brake, car.Fuel, car.Acc });
            Assert.Equal(new float[4], new[] { car.NextMaxSpeed, car.NextBrake, car.NextFuel, car.NextAcc });
            Assert.Equal(new int[4], new[] { car.NextSpeedCoins, car.NextBrakeCoins, car.NextFuelCoins, car.NextAccCoins });
        }
    }

    [Fact]
    public void ANewCarWithTheSameIdReadsBackWhatWasSet()
    {
        Color red = new Color(1, 0, 0);
        // This car is dropped at once, so the assertions pass only if each setter stores its
        // value. New Car(2) staying locked shows the values are kept per car id.
        new Car(1) { SpeedLevel = 1, BrakeLevel = 2, FuelLevel = 3, AccLevel = 4, Color = red, Locked = false };

        Car car = new Car(1);

        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { car.SpeedLevel, car.BrakeLevel, car.FuelLevel, car.AccLevel });
        Assert.Equal(red, car.Color);
        Assert.False(car.Locked);
        Assert.True(new Car(2).Locked);
    }
}

public class MapTests
{
    public MapTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void ItsFieldsComeFromTheTablesAtItsId()
    {
        // Map 1 reads index 1 of every stage table, for example distance 3000, aiNum 4 and award
        // 800.
        Map map = new Map(1);

        Assert.Equal(1, map.Id);
        Assert.Equal(new[] { GameData.sceneID[1], GameData.weather[1], GameData.passTimes[1], GameData.yellowCard[1], GameData.greenCard[1],
                GameData.blueCard[1], GameData.missNum[1], GameData.aiNum[1], GameData.exp[1], GameData.award[1] },
            new[] { map.sceneId, map.weather, map.passTime, map.yellowCard, map.greenCard, map.blueCard, map.missNum, map.aiNum, map.exp, map.award });
        Assert.Equal(GameData.distance[1], map.distance);
        Assert.Equal(Map.GameWay.Two, map.gameWay);
        Assert.Equal(Map.GameType.Distance, map.gameType);
        Assert.Equal(Map.GameMode.CAREER, map.gameMode);
    }

    [Fact]
    public void ItStartsLockedAndIncompleteAndANewMapReadsBackWhatWasSet()
    {
        Map map = new Map(2);
        Assert.True(map.Locked);
        Assert.False(map.Complete);

        map.Locked = false;
        map.Complete = true;

        Assert.False(new Map(2).Locked);
        Assert.True(new Map(2).Complete);
        // Map 3 staying locked shows the lock and complete flags are kept per map id.
        Assert.True(new Map(3).Locked);
    }
}

public class PlayerTests
{
    public PlayerTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void ANewPlayerStartsFromTheDefaults()
    {
        Player player = new Player();

        // Level 1 gives needExp = upNeedExp[0] = 100. Endless one-way unlocks at level 1 but time
        // one-way needs level 2, so the first is open and the second locked.
        Assert.Equal(1, player.CurLevel);
        Assert.Equal(GameData.defaultCoins, player.Coins);
        Assert.Equal(GameData.defaultTickets, player.Tickets);
        Assert.Equal(GameData.upNeedExp[0], player.needExp);
        Assert.False(player.EndlessOneWayLocked);
        Assert.True(player.TimeOneWayLocked);
    }

    [Fact]
    public void SettingTheLevelRefreshesNeedExpAndTheLocksThatFollowIt()
    {
        Player player = new Player();

        player.CurLevel = 3;

        // The table starts at level 1, so level 3 reads upNeedExp[2] = 400. New players then see
        // time one-way (level 2) open and time two-way (level 4) still locked.
        Assert.Equal(GameData.upNeedExp[2], player.needExp);
        Assert.False(new Player().TimeOneWayLocked);
        Assert.True(new Player().TimeTwoWayLocked);
        // Level 0 would read upNeedExp[-1] and throw, and the next line shows the saved level
        // stays 3.
        Assert.Throws<IndexOutOfRangeException>(() => player.CurLevel = 0);
        Assert.Equal(3, new Player().CurLevel);
    }

    [Fact]
    public void ANewPlayerReadsBackCoinsAndLocksThatWereSet()
    {
        Player player = new Player();

        player.Coins = 42;
        player.EndlessOneWayLocked = true;
        // Raising the level after setting the lock must leave it as set, so EndlessOneWayLocked
        // stays true at level 5 although it unlocks at 1.
        player.CurLevel = 5;

        Assert.Equal(42, new Player().Coins);
        Assert.True(new Player().EndlessOneWayLocked);
    }
}
