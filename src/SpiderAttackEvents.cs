/*
 * A melee hit check that plays a random attack sound and damages the first HealthScript found in a
 * sphere around checkPoint; a gizmo draws the same sphere.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpiderAttackEvents : MonoBehaviour
{
    public float checkRadius;
    public Transform checkPoint;
    public int damage;
    public LayerMask mask;
    public AudioClip[] attackSounds;

    private AudioSource au;


    private void Awake()
    {
        au = GetComponentInChildren<AudioSource>();
    }

    public void Attack()
    {
        // Only colliders on the layers in mask are returned.
        Collider[] colliders = Physics.OverlapSphere(checkPoint.position, checkRadius, mask.value);

        if (attackSounds.Length > 0)
        {
            // The integer Random.Range excludes its upper bound, so every index is valid.
            AudioClip clip = attackSounds[Random.Range(0, attackSounds.Length)];
            au.clip = clip;
            au.Play();
        }

        foreach (var col in colliders)
        {
            var h = col.transform.GetComponentInParent<HealthScript>();
            if (h != null)
            {
                h.Damage(damage);
                Debug.Log(col.gameObject.name + " taking damage: " + damage);
                // Stopping here means at most one target is damaged per call, even when several
                // are in range.
                break;
            }
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(checkPoint.position, checkRadius);
    }
}
