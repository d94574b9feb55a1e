using UnityEngine;

/// <summary>
/// The player's health. It is static, so the quiz and the health pickups add to it without a
/// reference; the player starts at full health, 100.
/// </summary>
[System.Serializable]
public class PlayerHealth : MonoBehaviour{
	public static int curHealth=100;
}
