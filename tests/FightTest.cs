/*
 * Runs the example fight and checks the scene it leaves, then builds a bare scene to check which
 * target one bite harms. Both tests use the static scene list, so each starts from an empty one.
 */
using System.Linq;
using UnityEngine;
using WeaponSystemSetup;
using Xunit;

public class FightTest
{
    [Fact]
    public void ExampleFightRunsEachJob()
    {
        Program.Main();

        var player = GameObject.FindGameObjectWithTag("Player");
        // Starting from 100, a 30-point bite and a 20-point aid give 90.
        Assert.Equal(90, player.GetComponent<HealthScript>().health);
        Assert.Equal(30, player.GetComponent<GTA_Controller>().ammo[(int)Weapon_Slots.Rifle]);
        Assert.DoesNotContain(GameObject.scene, o => o.name == "Aid" || o.name == "Ammo");
        Assert.Contains(GameObject.scene, o => o.GetComponent<Rigidbody>()?.velocity == new Vector3(0, 0, 20));
        // The original spider plus one born copy.
        Assert.Equal(2, GameObject.scene.Count(o => o.name == "Spider"));
        var boss = GameObject.scene.Find(o => o.name == "Boss").GetComponent<BossSpider>();
        Assert.Equal(BossSpider.State.Death, boss.state);
        Assert.False(boss.enabled);
        Assert.Equal("The fight is over.", CommonInterface.Instance.messageText.text);
    }

    [Fact]
    public void SilentBiteHurtsOnlyTheFirstTargetWithHealth()
    {
        GameObject.scene.Clear();
        var spider = new GameObject("Spider").AddComponent<Collider>().gameObject.AddComponent<SpiderAttackEvents>();
        var health = new[] { "First", "Second" }.Select(n => new GameObject(n).AddComponent<Collider>().gameObject.AddComponent<HealthScript>()).ToArray();
        spider.checkPoint = spider.transform;
        spider.mask.value = 1;
        spider.damage = 30;
        spider.attackSounds = new AudioClip[0];
        spider.Attack();
        // The spider's own collider comes first in scene order but has no HealthScript, so only
        // "First" is expected to lose 30.
        Assert.Equal(new[] { 70, 100 }, health.Select(h => h.health));
    }
}
