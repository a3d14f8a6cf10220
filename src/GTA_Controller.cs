/*
 * Keeps one ammo count per weapon slot, indexed by the slot's integer value.
 */
using UnityEngine;
using WeaponSystemSetup;

public class GTA_Controller : MonoBehaviour
{
    public int[] ammo = new int[System.Enum.GetValues<Weapon_Slots>().Length];

    public void AddAmmo(int count, Weapon_Slots slot)
    {
        ammo[(int)slot] += count;
    }
}
