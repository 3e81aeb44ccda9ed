using UnityEngine;

/// <summary>
/// The player's health in GamePlay 1, where 1 is full health. GameManger1 fails the level at 0 or
/// below and sets it back to 1.
/// </summary>
public class Playerhelath : MonoBehaviour
{

	public static float health = 1f;
}
