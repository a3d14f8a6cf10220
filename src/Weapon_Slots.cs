/*
 * Weapon slots, whose integer values index GTA_Controller's ammo array.
 */
namespace WeaponSystemSetup
{
    public enum Weapon_Slots
    {
        Pistol,
        Rifle
    }
}
