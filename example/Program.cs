// Builds one small level from the game's scripts, doing the engine's part through the stand-in, and
// plays it as a player would: walk to two items, then cast fireballs at the mob.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

Engine.Reset("level1");

var player = Thing("alien_character", "Player", 0, 0);
player.AddComponent<Collider>();
player.AddComponent<NavMeshAgent>();
player.AddComponent<ClickNavAgentMovement>();
player.AddComponent<Animator>();

var fireball = Engine.Prefab("fireball");
Engine.Set(fireball.AddComponent<FireBallMove>(), "timeBeforeDestroy", 5f);
fireball.AddComponent<FireBallDamage>();
fireball.AddComponent<Rigidbody>();
var cast = player.AddComponent<FireBallTest>();
Engine.Set(cast, "shoot", KeyCode.F);
Engine.Set(cast, "fireBall", fireball);

var camera = Thing("camera", "Untagged", 0, 0).AddComponent<CameraController>();
Engine.Set(camera, "player", player);
Engine.Set(camera, "offset", new Vector3(0, 12, -8));

Thing("itemController", "Untagged", 0, 0).AddComponent<collectedItems>();
var redItem = Item("redItem1", "itemRed", 4, 0);
var greenItem = Item("greenItem1", "itemGreen", 4, 4);

var score = Thing("score", "Untagged", 0, 0).AddComponent<Text>();
score.gameObject.AddComponent<displayScore>();
Engine.Set(score.gameObject.AddComponent<ChangeRedUI>(), "redText", new GameObject("redText").AddComponent<Text>());
Engine.Set(score.gameObject.AddComponent<ChangeGreenUI>(), "greenText", new GameObject("greenText").AddComponent<Text>());

var mob = Thing("mob", "Enemy", 4, -10);
var mobCollider = mob.AddComponent<Collider>();
mob.AddComponent<NavMeshAgent>().speed = 1f;
var mobAnimator = mob.AddComponent<Animator>();
var mobHealth = mob.AddComponent<MobHealth>();
mob.AddComponent<MobController>();
mob.AddComponent<MobMovement>();

Engine.Step();
Console.WriteLine("A small level: the alien at (0, 1, 0), a red and a green item, a mob to the south.");
Hud();

foreach (var target in new[] { redItem, greenItem })
{
    Input.SetMouseButton(1, true);
    for (int i = 0; i < 300 && Flat(player, target) > 0.5f; i++)
    {
        Aim(target);
        Engine.Step();
    }
    Input.SetMouseButton(1, false);
    Console.WriteLine($"The alien walks to {target.name} at {player.transform.position}, camera at {camera.transform.position}, and touches it.");
    target.SendMessage("OnCollisionEnter", new Collision(player));
    Engine.Step();
    Hud();
}

while (mob)
{
    Aim(mob);
    Input.PressKey(KeyCode.F);
    Engine.Step();
    var shot = GameObject.Find("fireball(Clone)");
    Console.WriteLine($"The alien casts a fireball at the mob, from {shot.transform.position}.");
    for (int i = 0; i < 300 && Flat(shot, mob) > 1f; i++) Engine.Step();
    shot.SendMessage("OnTriggerEnter", mobCollider);
    Engine.Step();
    Console.WriteLine($"It hits the mob at {mob.transform.position}: mob health {mobHealth.GetHealthStat()} of {mobHealth.GetMaxHP()}"
        + (mobAnimator.GetBool("die") ? ", the killing blow: it plays its death." : "."));
    for (int i = 0; i < 100 && mob; i++) Engine.Step();
}
Console.WriteLine("The mob is gone.");

void Hud() => Console.WriteLine("  HUD | " + score.text + " | " + GameObject.Find("redText").GetComponent<Text>().text.Replace("\n", ", ")
    + " | " + GameObject.Find("greenText").GetComponent<Text>().text.Replace("\n", ", "));

// The cursor placed over the target, as seen from the top-down camera.
void Aim(GameObject target)
{
    var way = target.transform.position - player.transform.position;
    Input.mousePosition = new Vector3(Screen.width / 2f + way.x * 20, Screen.height / 2f + way.z * 20 + 0.5f, 0);
}

float Flat(GameObject a, GameObject b) =>
    Vector3.Distance(new Vector3(a.transform.position.x, 0, a.transform.position.z), new Vector3(b.transform.position.x, 0, b.transform.position.z));

GameObject Thing(string name, string tag, float x, float z)
{
    var thing = new GameObject(name) { tag = tag };
    thing.transform.position = new Vector3(x, 1, z);
    return thing;
}

GameObject Item(string name, string colour, float x, float z)
{
    var thing = Thing(name, "item", x, z);
    thing.AddComponent<Renderer>().sharedMaterial = new Material(colour);
    thing.AddComponent<item>();
    thing.AddComponent<revolveItem>();
    return thing;
}
