/*
 * A pickup that restores health: when a Player-tagged collider enters its trigger, it adds count
 * health to the player, shows a message and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Aid : MonoBehaviour
{
    public int count;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            col.transform.GetComponentInParent<HealthScript>().AddHealth(count);
            CommonInterface.Instance.ShowMessage("I feel better now.", false, 2);

            Destroy(gameObject);
        }
    }
}
