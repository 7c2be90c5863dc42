/*
 * Holds ammo pickup settings only (type, amount defaulting to 25, unlimited flag, pickup sound,
 * optional source gun), with no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoPickupScript : MonoBehaviour
{
	public bool fromGun;

	public GameObject gun;

	public int ammoType;

	public int ammoAmount;

	public bool unlimitedAmmo;

	public AudioClip pickupSound;

	public AmmoPickupScript()
	{
		ammoAmount = 25;
	}

	public virtual void Main()
	{
	}
}
