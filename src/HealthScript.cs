/*
 * Tracks health as an unclamped integer that counts as dead at zero or below.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{
    public int health = 100;

    public bool isDead => health <= 0;

    public void AddHealth(int amount)
    {
        health += amount;
    }

    public void Damage(int amount)
    {
        health -= amount;
    }
}
