/// <summary>
/// The game's static tables: car prices, upgrade costs and stats by car id, career stages by map
/// id, and the player's starting values, experience per level and unlock levels.
/// </summary>
public class GameData {

    public static int[] price = { 0, 5000, 12000 };

    // The cost of the next upgrade, indexed by the current level; the same for every car.
    public static int[] maxspeed = { 500, 1000, 2000, 4000 };
    public static int[] brake = { 400, 800, 1600, 3200 };
    public static int[] fuel = { 300, 600, 1200, 2400 };
    public static int[] acc = { 500, 1000, 2000, 4000 };

    // Each car's stat at each upgrade level.
    public static float[][] carSpeed = {
        new float[] { 120, 130, 140, 150, 160 },
        new float[] { 140, 152, 164, 176, 188 },
        new float[] { 160, 175, 190, 205, 220 }
    };
    public static float[][] carBrake = {
        new float[] { 10, 12, 14, 16, 18 },
        new float[] { 12, 14, 16, 18, 20 },
        new float[] { 14, 17, 20, 23, 26 }
    };
    public static float[][] carFuel = {
        new float[] { 100, 120, 140, 160, 180 },
        new float[] { 110, 130, 150, 170, 190 },
        new float[] { 120, 145, 170, 195, 220 }
    };
    public static float[][] carAcc = {
        new float[] { 5, 6, 7, 8, 9 },
        new float[] { 6, 7, 8, 9, 10 },
        new float[] { 7, 8.5f, 10, 11.5f, 13 }
    };

    // One entry per career stage.
    public static int[] sceneID = { 0, 1, 2, 3 };
    public static int[] weather = { 0, 1, 2, 0 };
    public static int[] roadType = { 0, 1, 0, 1 };
    public static int[] gameType = { 0, 1, 2, 3 };
    public static int[] passTimes = { 60, 90, 120, 150 };
    public static int[] yellowCard = { 1, 2, 3, 4 };
    public static int[] greenCard = { 2, 3, 4, 5 };
    public static int[] blueCard = { 3, 4, 5, 6 };
    public static float[] distance = { 2000, 3000, 4000, 5000 };
    public static int[] missNum = { 0, 0, 10, 0 };
    public static int[] aiNum = { 3, 4, 5, 6 };
    public static int[] exp = { 100, 150, 200, 250 };
    public static int[] award = { 500, 800, 1000, 1500 };

    public static int defaultCoins = 1000;
    public static int defaultTickets = 5;
    // Given for watching a rewarded video from the menu.
    public static int freeCoins = 200;
    // The experience needed to leave each player level, from level 1.
    public static float[] upNeedExp = { 100, 200, 400, 800, 1600 };

    // The player level at which each mode and scene unlocks.
    public static int endlessOneWayLockedLevel = 1;
    public static int endlessTwoWayLockedLevel = 3;
    public static int timeOneWayLockedLevel = 2;
    public static int timeTwoWayLockedLevel = 4;
    public static int freeOneWayLockedLevel = 1;
    public static int freeTwoWayLockedLevel = 2;

    public static int scene0dayLockedLevel = 1;
    public static int scene0duskLockedLevel = 2;
    public static int scene0nightLockedLevel = 3;
    public static int scene1dayLockedLevel = 2;
    public static int scene1duskLockedLevel = 3;
    public static int scene1nightLockedLevel = 4;
    public static int scene2dayLockedLevel = 3;
    public static int scene2duskLockedLevel = 4;
    public static int scene2nightLockedLevel = 5;
    public static int scene3dayLockedLevel = 4;
    public static int scene3duskLockedLevel = 5;
    public static int scene3nightLockedLevel = 5;
}
