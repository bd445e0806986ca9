using UnityEngine;

/// <summary>
/// The scene's shared context: Awake makes it the static gameContext. prefabs is set in the scene,
/// one car prefab per car id.
/// </summary>
public class GameContext : MonoBehaviour {

    public static GameContext gameContext;

    public CarPrefab[] prefabs;

    void Awake () {
        gameContext = this;
    }
}
