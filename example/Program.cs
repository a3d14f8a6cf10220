// Plays the Unity engine's part: builds the scene in code and runs one short fight.
using UnityEngine;
using UnityEngine.UI;
using WeaponSystemSetup;

public static class Program
{
    public static void Main()
    {
        // The scene is a static list shared by every run, so it is emptied before building; the
        // test reads the same list after Main.
        GameObject.scene.Clear();
        var ui = new GameObject("Interface").AddComponent<CommonInterface>();
        ui.messageText = ui.gameObject.AddComponent<Text>();
        new GameObject("GameController").AddComponent<GameController>();

        var player = new GameObject("Player") { tag = "Player", layer = 3 };
        player.transform.position = new Vector3(0, 0, 10);
        var playerCollider = player.AddComponent<Collider>();
        player.AddComponent<HealthScript>();
        player.AddComponent<GTA_Controller>();

        var spider = new GameObject("Spider").AddComponent<SpiderAttackEvents>();
        spider.gameObject.AddComponent<AudioSource>();
        spider.checkPoint = player.transform;
        spider.checkRadius = 1;
        spider.damage = 30;
        // Layer 3 gives mask 1 << 3 = 8, the bit Physics.OverlapSphere tests for the player.
        spider.mask.value = 1 << player.layer;
        spider.attackSounds = new[] { new AudioClip { name = "Bite" } };

        var boss = new GameObject("Boss").AddComponent<BossSpider>();
        boss.gameObject.AddComponent<Animator>();
        var bossHealth = boss.gameObject.AddComponent<HealthScript>();
        boss.damageCollider = boss.gameObject.AddComponent<Collider>();
        boss.shotPoint = boss.bornPoint = boss.transform;
        boss.shotPrefab = new GameObject("Shot");
        boss.shotPrefab.AddComponent<Rigidbody>();
        boss.bornPrefab = spider.gameObject;
        boss.shotForce = 20;
        boss.minIdleTime = 0.5f;
        boss.maxIdleTime = 1;

        var aid = new GameObject("Aid").AddComponent<Aid>();
        aid.count = 20;
        var ammo = new GameObject("Ammo").AddComponent<Ammo>();
        ammo.count = 30;
        ammo.slot = Weapon_Slots.Rifle;

        // Every object gets Awake before any gets Start, so the static Instance fields are set
        // first.
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var o in GameObject.scene)
                o.SendMessage(message);

        spider.Attack();
        foreach (var pickup in new[] { aid.gameObject, ammo.gameObject })
        {
            // The player's collider is passed to each pickup as though the player had walked into
            // it.
            pickup.SendMessage("OnTriggerEnter", playerCollider);
            Debug.Log(ui.messageText.text);
        }

        // A fixed half-second per frame makes eight frames span four seconds, against idle times
        // of 0.5 to 1 second.
        Time.deltaTime = 0.5f;
        for (int frame = 1; frame <= 8; frame++)
        {
            // The 100 damage takes the boss from 100 health to 0, which HealthScript counts as
            // dead.
            if (frame == 7)
                bossHealth.Damage(100);
            // A disabled boss gets no more Update messages, as Unity skips Update on disabled
            // behaviours.
            if (boss.enabled)
                boss.gameObject.SendMessage("Update");
            ui.gameObject.SendMessage("Update");
            Debug.Log($"Frame {frame}: {boss.state} \"{ui.messageText.text}\"");
            // Attack and Born are called here whenever the state after Update asks for them.
            if (boss.state == BossSpider.State.Attack)
                boss.Attack();
            if (boss.state == BossSpider.State.Born)
                boss.Born();
        }
    }
}
