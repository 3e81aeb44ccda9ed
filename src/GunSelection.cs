using UnityEngine;

/// <summary>
/// The gun store's script. The store screen itself is not in this code: only the choice it
/// leaves behind for the other scenes is.
/// </summary>
public class GunSelection : MonoBehaviour
{

	/// <summary>
	/// The gun chosen in the store; the level managers' Awake pick its textures from it.
	/// </summary>
	public static int Counter = 0;
	/// <summary>
	/// True when the car screen was reached from the gun store, so that its back returns there.
	/// </summary>
	public static bool gunNext = false;
}
