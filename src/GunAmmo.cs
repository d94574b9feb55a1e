using UnityEngine;

/// <summary>
/// A gun's ammunition. The ammo shop (AmmoPickup, AmmoPickup1) refills totalAmmo to 500.
/// </summary>
[System.Serializable]
public class GunAmmo : MonoBehaviour{
	public int totalAmmo;
}
