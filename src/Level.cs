/*
 * Holds one level's name, index, lock flag, star count and best time.
 */
using System;

public class Level
{
    public float BestTime;
    public int Index;
    public bool Lock;
    public string Name;
    public int Star;
}
