/*
 * Tests level flow: the portal lifts the player into the next scene, level portals unlock after
 * the tutorial, doors rise and lower, animated doors and blocks set triggers, the final scene
 * turns, and a pressure pad prints. Door builds an openDoor with given fields and runs one frame
 * before returning, so later frame counts include that frame.
 */
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Level
{
    [Fact]
    public void PortalSpinsAndLiftsThePlayerIntoTheNextLevel()
    {
        var player = Player();
        var agent = player.AddComponent<NavMeshAgent>();
        var steering = player.AddComponent<ClickNavAgentMovement>();
        var portal = Obj("portal", 2, 1, 0);
        Add<goToLevel>(portal, ("nextLevel", "level2"));
        // Five one-second frames are enough to turn the portal by more than 5°.
        Steps(5, 1f);
        Assert.True(Quaternion.Angle(Quaternion.identity, portal.transform.rotation) > 5);
        portal.SendMessage("OnCollisionEnter", new Collision(player));
        Steps(1);
        Assert.True(Quaternion.Angle(Quaternion.identity, player.transform.rotation) > 5);
        // On touching the portal, the player turns and its agent heads to the portal at (2, 1, 0).
        Near(new Vector3(2, 1, 0), agent.destination);
        Steps(50);
        // 51 frames after the touch, steering and the agent are off, the player has risen, and the
        // scene is still level1. It is level2 by frame 91.
        Assert.False(steering.enabled || agent.enabled);
        Assert.True(player.transform.position.y > 1);
        Assert.Equal("level1", SceneManager.GetActiveScene().name);
        Steps(40);
        Assert.Equal("level2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelPortalsShowOnlyOnceTheTutorialIsReached()
    {
        // tutorialDone is static, so it is cleared here before the gate is created.
        forceTutorial.tutorialDone = false;
        var portals = new[] { Obj("level2Portal"), Obj("level3Portal") };
        var hint = Obj("moveText");
        var gate = Add<tutorialDone>(Obj("gate"), ("levels", portals), ("moveText", hint));
        Steps(2);
        Assert.False(portals[0].activeSelf || portals[1].activeSelf);
        // Once a canDoOtherLevels object exists, both portals show, the hint is destroyed, and the
        // gate removes its own component.
        Obj("tutorial").AddComponent<canDoOtherLevels>();
        Steps(1);
        Assert.True(portals[0].activeSelf && portals[1].activeSelf);
        Assert.False(hint);
        Assert.True(gate == null);
    }

    static openDoor Door(float y, params (string, object)[] fields)
    {
        var door = Obj("door", 0, y, 0);
        var script = Add<openDoor>(door, fields);
        Steps(1);
        return script;
    }

    [Fact]
    public void DoorRisesWhenThePlayerIsWithinItsDistance()
    {
        var player = Player();
        var door = Door(-2, ("distanceToOpen", 5f)).transform;
        Steps(10);
        // Eleven frames at 4 units/s raise the door from -2 to -2 + 0.88 = -1.12. Once the player
        // moves out of range, the door neither rises further nor falls back.
        Near(-2 + 11 * 0.02f * 4, door.position.y);
        player.transform.position = new Vector3(0, 10, 0);
        Steps(10);
        Near(-2 + 11 * 0.02f * 4, door.position.y);
    }

    [Fact]
    public void DoorOpensOnceItsEnemiesAreGoneAndClosesBehindThePlayer()
    {
        var player = Player();
        var enemy = Obj("enemy");
        var door = Door(-2, ("enemies", new[] { enemy })).transform;
        Steps(10);
        // While its enemy exists, the door stays at -2 even though the player is near.
        Near(-2, door.position.y);
        Object.Destroy(enemy);
        Steps(10);
        Assert.True(door.position.y > -1.5f);

        // The player at the origin keeps the door at 8. Once the player moves to z = 20, the door
        // lowers at 4 units/s: 8 - 0.4 = 7.6 after 5 frames.
        var high = Door(8).transform;
        Steps(5);
        Near(8, high.position.y);
        player.transform.position = new Vector3(0, 1, 20);
        Steps(5);
        Near(8 - 5 * 0.02f * 4, high.position.y);
    }

    /// <summary>
    /// The trigger follows the playing state's name: "idle" sets idle, "moveDoor1" sets moveDoor,
    /// and "moveBlockL2R2L" sets leftToRightToLeft.
    /// </summary>
    [Fact]
    public void AnimatedDoorAndBlockSetTheirTriggersFromTheCurrentState()
    {
        var idleDoor = Obj("idleDoor").AddComponent<Animator>();
        idleDoor.Play("idle");
        idleDoor.gameObject.AddComponent<doorMoving>();
        var movingDoor = Obj("movingDoor").AddComponent<Animator>();
        movingDoor.Play("moveDoor1");
        movingDoor.gameObject.AddComponent<doorMoving>();
        var movingBlock = Obj("block").AddComponent<Animator>();
        movingBlock.Play("moveBlockL2R2L");
        movingBlock.gameObject.AddComponent<blockMoving>();
        Steps(1);
        Assert.True(idleDoor.GetBool("idle") && !idleDoor.GetBool("moveDoor"));
        Assert.True(movingDoor.GetBool("moveDoor") && !movingDoor.GetBool("idle"));
        Assert.True(movingBlock.GetBool("leftToRightToLeft") && !movingBlock.GetBool("idle"));
    }

    [Fact]
    public void FinalSceneTurnsBetweenItsStartLeftAndRightRotations()
    {
        var hero = Obj("hero");
        hero.AddComponent<finalScene>();
        var turns = new[] { Quaternion.AngleAxis(-150, Vector3.up), Quaternion.AngleAxis(-210, Vector3.up), Quaternion.identity };
        for (int round = 0; round < 2; round++)
            foreach (var turn in turns)
            {
                // Each turn, to -150° and -210° about y and then back to the start, must come
                // within 1° in at most 400 frames (8 s), over two rounds.
                for (int i = 0; i < 400 && Quaternion.Angle(hero.transform.rotation, turn) >= 1f; i++) Steps(1);
                Assert.True(Quaternion.Angle(hero.transform.rotation, turn) < 1f);
            }
    }

    [Fact]
    public void PressurePadPrintsItsMessage()
    {
        var pad = Obj("pad");
        pad.AddComponent<buttonPress>();
        // Console output is redirected to capture the pad's text and restored before the check.
        // One collision prints "yo" twice.
        var console = System.Console.Out;
        var output = new StringWriter();
        System.Console.SetOut(output);
        pad.SendMessage("OnCollisionEnter", new Collision(Player()));
        System.Console.SetOut(console);
        Assert.Equal("yo\nyo\n", output.ToString().Replace("\r", ""));
    }
}
