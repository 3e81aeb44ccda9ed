using UnityEngine;

/// <summary>
/// The main menu's script. The menu screen itself is not in this code.
/// </summary>
public class Menu : MonoBehaviour
{

	/// <summary>
	/// True when the car screen was reached from the menu, so that its back returns there.
	/// </summary>
	public static bool menuNext = false;
}
