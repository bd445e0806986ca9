using UnityEngine;

/// <summary>
/// The component on a car prefab; Car reads the default colour from bodyMaterial.
/// </summary>
public class CarPrefab : MonoBehaviour {

    public Material bodyMaterial;
}
