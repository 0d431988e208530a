/*
 * Tests the combat scripts: fireball casting, flight and damage; mob health, death and drops;
 * chasing, patrol aggro and door-gated movement; player damage; and enemy spawners. Each test
 * builds objects with the shared helpers, steps frames of 0.02 s and checks positions, animator
 * flags, object counts and destruction. Mob and Fireball assemble the component sets those scripts
 * need, so tests can call into them or trigger them with SendMessage.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CombatTests : Level
{
    /// <summary>
    /// Builds a mob tagged "Enemy" at height 1 with a collider, agent, animator, MobHealth and
    /// MobController; x and z place it on the ground plane.
    /// </summary>
    static GameObject Mob(float x = 0, float z = 0)
    {
        var mob = Obj("mob", x, 1, z, "Enemy");
        mob.AddComponent<Collider>();
        mob.AddComponent<NavMeshAgent>();
        mob.AddComponent<Animator>();
        mob.AddComponent<MobHealth>();
        mob.AddComponent<MobController>();
        return mob;
    }

    /// <summary>
    /// Tags the object "fireball" so tests can find casts by tag. A timeBeforeDestroy of 2 s is 100
    /// frames at the 0.02 s step, which the destruction test relies on.
    /// </summary>
    static GameObject Fireball(GameObject o)
    {
        o.tag = "fireball";
        Add<FireBallMove>(o, ("timeBeforeDestroy", 2f));
        o.AddComponent<FireBallDamage>();
        o.AddComponent<Rigidbody>();
        return o;
    }

    [Fact]
    public void CastingCreatesAFireballBesideThePlayerTurnedTowardTheCursor()
    {
        var player = Player(5, 1, 5);
        var anim = player.AddComponent<Animator>();
        // The prefab passed to FireBallTest is itself turned into a full fireball, so each cast
        // copy moves and deals damage.
        Add<FireBallTest>(player, ("shoot", KeyCode.F), ("fireBall", Fireball(Engine.Prefab("fireball"))));
        // The cursor sits 100 px right of and 100 px above the screen centre, which is a 45°
        // direction.
        Input.mousePosition = new Vector3(Screen.width / 2f + 100, Screen.height / 2f + 100, 0);
        Input.PressKey(KeyCode.F);
        Steps(1);
        var fireball = GameObject.FindGameObjectWithTag("fireball");
        // sqrt(0.5) ≈ 0.707 puts the fireball one unit from the player along that diagonal, at
        // (5.707, 3, 5.707), two units above the player's height of 1.
        float side = Mathf.Sqrt(0.5f);
        Near(new Vector3(5 + side, 3, 5 + side), fireball.transform.position);
        Near(new Vector3(side, 0, side), fireball.transform.up);
        Assert.True(anim.GetBool("raiseGun") && anim.GetBool("shootFireball"));
        // A second press 11 frames (0.22 s) after the first casts nothing. A third press 33 frames
        // in casts again. The first fireball lives 100 frames, so the counts go 1 then 2.
        Steps(10);
        Input.PressKey(KeyCode.F);
        Steps(1);
        Assert.Single(GameObject.FindGameObjectsWithTag("fireball"));
        Steps(20);
        Input.PressKey(KeyCode.F);
        Steps(1);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("fireball").Length);
    }

    [Fact]
    public void FireballFliesAndHitsAnEnemy()
    {
        // The player stands far from both the mob and the fireball's path.
        Player(50, 1, 50);
        var mob = Mob(3, 0);
        var fireball = Fireball(Obj("fireball", 0, 1, 0));
        // Euler(90, 0, -90) turns the local up axis to +x. Moving one unit in 10 frames (0.2 s)
        // means a speed of 5 units/s.
        fireball.transform.rotation = Quaternion.Euler(90, 0, -90);
        Steps(10);
        Near(new Vector3(1, 1, 0), fireball.transform.position);
        // The trigger is invoked directly with the mob's collider instead of through physics.
        fireball.SendMessage("OnTriggerEnter", mob.GetComponent<Collider>());
        Steps(1);
        // The mob's default 10 HP drops to 5, so a fireball hit deals 5.
        Assert.Equal(5, mob.GetComponent<MobHealth>().GetHealthStat());
        Assert.True(mob.GetComponent<Animator>().GetBool("hit"));
        Assert.True(mob.GetComponent<NavMeshAgent>().isStopped);
        // Assert.False works here because a destroyed Unity object converts to false.
        Assert.False(fireball);
    }

    [Fact]
    public void FireballIsDestroyedOnOtherObjectsAndAfterItsTime()
    {
        // The rock is tagged "Other" and the tree is left untagged. A fireball survives hitting
        // the tree but is destroyed by the rock.
        var rock = Obj("rock", tag: "Other").AddComponent<Collider>();
        var tree = Obj("tree").AddComponent<Collider>();
        var first = Fireball(Obj("first"));
        var second = Fireball(Obj("second"));
        Steps(1);
        first.SendMessage("OnTriggerEnter", tree);
        second.SendMessage("OnTriggerEnter", rock);
        Steps(1);
        Assert.True(first);
        Assert.False(second);
        // After 100 frames the first fireball (2 s lifetime) still exists; two frames later it is
        // gone.
        Steps(98);
        Assert.True(first);
        Steps(2);
        Assert.False(first);
    }

    [Fact]
    public void KillingHitDropsTheItemStopsTheMobPlaysDieAndDestroysItAfterTheAnimation()
    {
        var mob = Mob(4, 4);
        var item = Engine.Prefab("redItem");
        item.tag = "red";
        // The mob sits at (4, 1, 4), and the drop is expected two units above it, at (4, 3, 4).
        Add<DropItem>(mob, ("redItem", item));
        mob.GetComponent<Animator>().Play("walk", 1.5f);
        Steps(1);
        var controller = mob.GetComponent<MobController>();
        // Hit(4) leaves 6 of 10 HP and drops nothing. Only the lethal Hit(6) spawns the item.
        controller.Hit(4);
        Assert.Equal(6, mob.GetComponent<MobHealth>().GetHealthStat());
        Assert.Null(GameObject.Find("redItem(Clone)"));
        controller.Hit(6);
        Near(new Vector3(4, 3, 4), GameObject.Find("redItem(Clone)").transform.position);
        // Another lethal hit on a dead mob keeps health at 0 and does not drop a second item,
        // which the Single check on the "red" tag confirms.
        controller.Hit(6);
        Assert.Equal(0, mob.GetComponent<MobHealth>().GetHealthStat());
        Assert.Single(GameObject.FindGameObjectsWithTag("red"));
        Assert.True(mob.GetComponent<NavMeshAgent>().isStopped);
        Assert.True(mob.GetComponent<Animator>().GetBool("die"));
        // The dead mob still exists 79 frames later and is gone by 81, a delay of about 1.6 s.
        Steps(79);
        Assert.True(mob);
        Steps(2);
        Assert.False(mob);
    }

    [Fact]
    public void MobWithoutADropDiesToAHitAboveItsHealth()
    {
        var mob = Mob();
        Steps(1);
        // A hit of 50 against 10 HP kills a mob that has no DropItem, and the mob is gone within
        // 60 frames.
        mob.GetComponent<MobController>().Hit(50);
        Assert.True(mob.GetComponent<Animator>().GetBool("die"));
        Steps(60);
        Assert.False(mob);
    }

    [Fact]
    public void MobHealthClampsAndReportsWhatIsLeft()
    {
        var health = Obj("mob").AddComponent<MobHealth>();
        Steps(1);
        // With no maxHP set, the default is 10.
        Assert.Equal(10, health.GetMaxHP());
        Assert.Equal(10, health.GetHealthStat());
        // A negative amount still removes 3, giving 7/10 = 0.7.
        health.DecreaseHealth(-3);
        Near(0.7f, health.GetPercentofHPLeft());
        // IncreaseHealth(-20) from 7 restores health, and the result clamps at the maximum of 10.
        health.IncreaseHealth(-20);
        Assert.Equal(10, health.GetHealthStat());
        health.DecreaseHealth(40);
        Assert.Equal(0, health.GetHealthStat());
        // ChangeHealth sets health rather than adding to it: 25 clamps to 10, and -5 then clamps
        // to 0 instead of giving 5.
        health.ChangeHealth(25);
        Assert.Equal(10, health.GetHealthStat());
        health.ChangeHealth(-5);
        Assert.Equal(0, health.GetHealthStat());
        // maxHP is set before the first frame, so health starts at 30.
        var stronger = Add<MobHealth>(Obj("boss"), ("maxHP", 30));
        Steps(1);
        Assert.Equal(30, stronger.GetHealthStat());
    }

    [Fact]
    public void MobChasesThePlayerPunchesWithinThreeUnitsAndPauses()
    {
        var player = Player(10, 1, 0);
        var mob = Mob();
        mob.AddComponent<MobMovement>();
        mob.AddComponent<MobAttack>();
        var nav = mob.GetComponent<NavMeshAgent>();
        var anim = mob.GetComponent<Animator>();
        Steps(10);
        Near(new Vector3(10, 1, 0), nav.destination);
        // The mob covers 0.7 units in 10 frames (0.2 s), a speed of 3.5 units/s toward the
        // player's position.
        Near(0.7f, mob.transform.position.x);
        Assert.False(anim.GetBool("punch"));
        // The loop steps until the punch flag rises, for at most 200 frames. The mob must stop
        // near x = 7, three units short of the player at 10.
        for (int i = 0; i < 200 && !anim.GetBool("punch"); i++) Steps(1);
        Assert.True(nav.isStopped);
        Assert.InRange(mob.transform.position.x, 6.9f, 7.1f);
        player.transform.position = new Vector3(30, 1, 0);
        // Even after the player walks off, the mob stays stopped for 88 more frames and is moving
        // again by 90, a pause of about 1.8 s.
        Steps(88);
        Assert.True(nav.isStopped);
        Steps(2);
        Assert.False(nav.isStopped);
        Steps(10);
        Assert.True(mob.transform.position.x > 7.5f);
    }

    [Fact]
    public void PatrolAggroesWithinItsRadiusChasesAndGivesUpBeyondIt()
    {
        var player = Player(50, 1, 0);
        var mob = Mob();
        // The spotlight is a child of the mob, and the test expects it to be lit only while the
        // patrol is aggroed.
        var light = Obj("spotlight").AddComponent<Light>();
        light.transform.SetParent(mob.transform);
        var patrol = mob.AddComponent<mobMovementPatrol>();
        var nav = mob.GetComponent<NavMeshAgent>();
        Steps(2);
        Assert.False(patrol.aggro);
        Assert.False(light.enabled);
        // A player 15 units from the mob at its start triggers aggro within two frames.
        player.transform.position = new Vector3(15, 1, 0);
        Steps(2);
        Assert.True(patrol.aggro);
        Assert.True(light.enabled);
        Assert.True(mob.GetComponent<Animator>().GetBool("walk"));
        Near(new Vector3(15, 1, 0), nav.destination);

        // The player ends 19 units from the mob and 40 from its start. Aggro drops, the
        // destination returns to the start (0, 1, 0), and the light goes off one frame later.
        player.transform.position = new Vector3(40, 1, 0);
        mob.transform.position = new Vector3(21, 1, 0);
        Steps(1);
        Assert.False(patrol.aggro);
        Near(new Vector3(0, 1, 0), nav.destination);
        Steps(1);
        Assert.False(light.enabled);

        // At two units away the mob punches and stops its agent.
        player.transform.position = new Vector3(2, 1, 0);
        mob.transform.position = new Vector3(0, 1, 0);
        Steps(1);
        Assert.True(mob.GetComponent<Animator>().GetBool("punch"));
        Assert.True(nav.isStopped);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1 << 8, false)]
    public void PatrolSeesAPlayerNearItsStartThroughTheLayersItDoesNotIgnore(int ignored, bool aggro)
    {
        // The player is put on layer 8. The mask 1 << 8 ignores exactly that layer, while 0
        // ignores nothing.
        var player = Player(-50, 1, 0);
        player.layer = 8;
        var mob = Mob();
        var patrol = Add<mobMovementPatrol>(mob, ("ignoreLayer", (LayerMask)ignored));
        // The stopped agent keeps the mob at its start during the first frame.
        mob.GetComponent<NavMeshAgent>().isStopped = true;
        Steps(1);
        Assert.False(patrol.aggro);
        // The player ends 10 units from the start but 25 from the moved mob. Aggro is expected
        // only when layer 8 is not ignored.
        mob.transform.position = new Vector3(15, 1, 0);
        player.transform.position = new Vector3(-10, 1, 0);
        Steps(1);
        Assert.Equal(aggro, patrol.aggro);
    }

    [Fact]
    public void MobWaitsUntilItsDoorHasOpenedAndClosed()
    {
        Player(30, 1, 0);
        var door = Obj("door");
        var mob = Mob();
        var movement = mob.AddComponent<MobMovement>();
        Add<enableMovement>(mob, ("door", door));
        Steps(2);
        Assert.False(movement.enabled);
        // Raising the door to y = 8 alone does not enable movement.
        door.transform.position = new Vector3(0, 8, 0);
        Steps(2);
        Assert.False(movement.enabled);
        // Lowering the door to y = 5 after it has been high enables movement, and the mob walks
        // toward the player at x = 30.
        door.transform.position = new Vector3(0, 5, 0);
        Steps(2);
        Assert.True(movement.enabled);
        Assert.True(mob.GetComponent<Animator>().GetBool("walk"));
        Assert.True(mob.transform.position.x > 0);
    }

    [Fact]
    public void PlayerLosesHealthToEnemiesObstaclesAndWaterAndDiesToTheHub()
    {
        var player = Player();
        var bar = Obj("bar").AddComponent<Slider>();
        var death = Obj("death").AddComponent<Text>();
        var health = Add<enemyDamange>(player, ("healthBar", bar), ("deathText", death));
        player.AddComponent<Animator>();
        var enemy = Mob(1, 0).GetComponent<Collider>();
        Steps(1);
        // Contact with the enemy for 60 frames (1.2 s) leaves the player at 96 health, and the
        // slider shows the same value.
        for (int i = 0; i < 60; i++)
        {
            player.SendMessage("OnTriggerStay", enemy);
            Steps(1);
        }
        Near(96, health.health);
        Near(96, bar.value);
        // Spikes together with water take the rest within one frame, showing the death text and
        // setting the death flag.
        player.SendMessage("OnCollisionEnter", new Collision(Obj("spikes", tag: "harmingObstacle")));
        player.SendMessage("OnCollisionStay", new Collision(Obj("lake", tag: "water")));
        Steps(1);
        Assert.True(death.enabled);
        Assert.True(player.GetComponent<Animator>().GetBool("death"));
        // The scene is still level1 198 frames after death and MainHub by 200, a delay of about 4
        // s.
        Steps(198);
        Assert.Equal("level1", SceneManager.GetActiveScene().name);
        Steps(2);
        Assert.Equal("MainHub", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SpawnerPlacesEnemiesAroundItsOriginOnTheTerrain()
    {
        var prefab = Engine.Prefab("enemy");
        // The prefab is inactive, yet every spawned copy must be active.
        prefab.SetActive(false);
        var spawner = Obj("spawner", 100, 0, 100);
        // The terrain height is x / 10. The spawnOrigin (20, 0, 0) plus the spawner at (100, 0,
        // 100) gives a centre of (120, 100). With radius 10, x must fall in 110–130 and z in
        // 90–110, with y on the terrain.
        spawner.AddComponent<Terrain>().height = (x, z) => x / 10;
        Add<EnemiesSpawner>(spawner, ("spawnRadius", 10f), ("spawnCount", 5), ("enemiesPrefabs", new[] { prefab }),
            ("spawnOrigin", new Vector3(20, 0, 0)));
        Steps(1);
        Assert.Equal(5, spawner.transform.childCount);
        for (int i = 0; i < 5; i++)
        {
            var enemy = spawner.transform.GetChild(i).gameObject;
            var p = enemy.transform.position;
            Assert.True(enemy.activeSelf);
            Near(p.x / 10, p.y);
            Assert.InRange(p.x, 110f, 130f);
            Assert.InRange(p.z, 90f, 110f);
        }
    }

    [Fact]
    public void BattleRoomSpawnsUntilItsTimeThenOpensAndIsRemovedBehindThePlayer()
    {
        var player = Player();
        var holder = Obj("enemies");
        var room = Obj("BattleRoom");
        var door = Obj("door").AddComponent<Animator>();
        Add<generateEnemies>(room, ("enemyPrefab", Engine.Prefab("enemy")), ("enemyHolder", holder), ("anim", door),
            ("player", player), ("roomTime", 10f));
        Steps(1);
        // Four enemies appear at once, a fifth by frame 201 (about 4 s) and a sixth by frame 501,
        // just past the 10 s roomTime.
        Assert.Equal(4, holder.transform.childCount);
        Steps(200);
        Assert.Equal(5, holder.transform.childCount);
        Steps(300);
        Assert.Equal(6, holder.transform.childCount);
        // The door stays shut while any enemy lives.
        Assert.False(door.GetBool("opendoor"));
        // Destroying all six enemies opens the door within two frames.
        for (int i = 0; i < 6; i++) Object.Destroy(holder.transform.GetChild(i).gameObject);
        Steps(2);
        Assert.True(door.GetBool("opendoor"));
        Assert.True(room);
        // Moving the player to x = -230 removes the room on the next frame.
        player.transform.position = new Vector3(-230, 1, 0);
        Steps(1);
        Assert.False(room);
    }
}
