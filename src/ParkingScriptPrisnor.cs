using UnityEngine;

/// <summary>
/// The player car's parking targets. InGameUI's Start hands it the level's set and shows the
/// first target.
/// </summary>
public class ParkingScriptPrisnor : MonoBehaviour
{
	public GameObject[] parkings;
}
