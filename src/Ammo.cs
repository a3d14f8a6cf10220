/*
 * An ammo pickup: on contact with a Player-tagged collider, it adds count rounds to the player's
 * slot, announces the amount and destroys itself.
 */
using WeaponSystemSetup;
using UnityEngine;
using UnityEngine.UI;

public class Ammo : MonoBehaviour
{
    public int count;
    public Weapon_Slots slot;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            // The controller may sit on a parent of the hit collider, so the search walks up the
            // hierarchy.
            col.transform.GetComponentInParent<GTA_Controller>().AddAmmo(count, slot);
            CommonInterface.Instance.ShowMessage("Found " + count + " " + slot.ToString() + " ammo.", false, 2);

            Destroy(gameObject);
        }
    }
}
