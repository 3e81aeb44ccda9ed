using UnityEngine;

/// <summary>
/// Sits on the "parkingpoint"-tagged trigger. When the jeep drives into it the flag is raised, and
/// the level managers then offer the switch to the sniper.
/// </summary>
public class ParkingPoint : MonoBehaviour
{

	/// <summary>
	/// Static, so the managers read it without a reference. changecontrol clears it.
	/// </summary>
	public static bool parkingPoint = false;

	void OnTriggerEnter (Collider other)
	{
		parkingPoint = true;
	}
}
