/*
 * Tests the player-side scripts: cursor steering of the NavMeshAgent, the camera and a follower
 * keeping their offsets, terrain and bridge height with the terrain gradient, wheel height
 * sampling, and random wandering. Each test places objects, sets the terrain height function or
 * input state, steps frames and compares positions or exposed fields.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class PlayerTests : Level
{
    [Fact]
    public void SteeringTurnsTowardTheCursorAndSendsTheAgentOneUnit()
    {
        var player = Player();
        var agent = player.AddComponent<NavMeshAgent>();
        player.AddComponent<ClickNavAgentMovement>();
        // Right button (1) held with the cursor 100 px right of centre: the player faces +x, the
        // destination is one unit ahead at (1, 1, 0), and one frame moves it 3.5 × 0.02 = 0.07.
        Input.mousePosition = new Vector3(Screen.width / 2f + 100, Screen.height / 2f, 0);
        Input.SetMouseButton(1, true);
        Steps(1);
        Near(new Vector3(1, 0, 0), player.transform.forward);
        Near(new Vector3(1, 1, 0), agent.destination);
        Near(new Vector3(3.5f * 0.02f, 1, 0), player.transform.position);

        Input.SetMouseButton(1, false);
        Input.mousePosition = new Vector3(Screen.width / 2f, 0, 0);
        // After release, with the cursor below centre, the facing is unchanged and 30 more frames
        // bring the player to (1, 1, 0).
        Steps(30);
        Near(new Vector3(1, 0, 0), player.transform.forward);
        Near(new Vector3(1, 1, 0), player.transform.position);
    }

    [Fact]
    public void CameraKeepsItsOffsetFromThePlayer()
    {
        var player = Player();
        var camera = Obj("camera");
        var controller = Add<CameraController>(camera, ("player", player), ("offset", new Vector3(0, 10, -5)));
        var follower = Obj("follower", 3, 3, 3);
        Add<followCharacter>(follower, ("character", player));
        Steps(1);
        // The camera sits at the player's (0, 1, 0) plus the offset (0, 10, -5). After the move to
        // (4, 1, 2), it sits at (4, 11, -3).
        Near(new Vector3(0, 11, -5), camera.transform.position);
        player.transform.position = new Vector3(4, 1, 2);
        Steps(1);
        Near(new Vector3(4, 11, -3), camera.transform.position);
        // The follower keeps its starting offset (3, 2, 3) from the player: (4, 1, 2) + (3, 2, 3)
        // = (7, 3, 5).
        Near(new Vector3(7, 3, 5), follower.transform.position);
        Assert.Same(player, controller.GetPlayer());
    }

    [Fact]
    public void PlayerStandsOnTheTerrainOrOnTheBridge()
    {
        var terrain = Obj("terrain").AddComponent<Terrain>();
        // Height 0.1x gives 1 at x = 10, so the player drops from y = 5 to 1, with a gradient of
        // 0.1 along x and 0 along z.
        terrain.height = (x, z) => 0.1f * x;
        var bridge = Obj("Bridge", 0, 3, -240);
        var player = Player(10, 5, 0);
        var scout = Add<scoutScript>(player, ("terrain", terrain));
        Steps(1);
        Near(1, player.transform.position.y);
        Near(0.1f, scout.gradient.x, 0.01f);
        Near(0, scout.gradient.z, 0.01f);

        player.transform.position = new Vector3(10, 1, -240);
        // Touching the Bridge sets onBridge and holds the player at the bridge's height of 3.
        player.SendMessage("OnCollisionStay", new Collision(bridge));
        Steps(1);
        Assert.True(scout.onBridge);
        Near(3, player.transform.position.y);

        // At z = -100, onBridge clears and the player returns to the terrain height of 1.
        player.transform.position = new Vector3(10, 3, -100);
        Steps(1);
        Assert.False(scout.onBridge);
        Near(1, player.transform.position.y);
    }

    [Fact]
    public void WheelHeightsFollowTheTerrainUnderEachWheel()
    {
        var terrain = Obj("terrain").AddComponent<Terrain>();
        terrain.height = (x, z) => x + 2 * z;
        var car = Obj("car");
        var wheels = new[] { Obj("w0", 1, 5, 1), Obj("w1", -1, 5, 1), Obj("w2", 1, 5, -1), Obj("w3", -1, 5, -1) };
        var sampling = Add<HeightSampling>(car, ("terrain", terrain), ("wheels", wheels));
        Steps(1);
        for (int i = 0; i < 4; i++)
        {
            var p = wheels[i].transform.position;
            // Each sampled vertex is the wheel's x and z with the terrain height there; for
            // example, w0 at (1, 1) gives y = 1 + 2 = 3.
            Near(new Vector3(p.x, p.x + 2 * p.z, p.z), sampling.vert[i]);
        }
    }

    [Fact]
    public void WanderingPicksNearbyPointsAfterPausesAndHeadsHomeWhenStrayed()
    {
        var mob = Obj("wanderer");
        var agent = mob.AddComponent<NavMeshAgent>();
        Add<AIWander>(mob, ("wanderRadius", 10f), ("minPausePeriod", 1f), ("maxPausePeriod", 2f),
            ("minTravelDistance", 2f), ("maxTravelDistance", 4f));
        // 45 frames (0.9 s) is under the 1 s minimum pause, so the mob has not moved. By frame 55
        // it has a destination 2–4 units away.
        Steps(45);
        Near(Vector3.zero, mob.transform.position);
        Steps(10);
        var first = agent.destination;
        float travel = Vector3.Distance(first, Vector3.zero);
        Assert.InRange(travel, 2f, 4f);
        // The destination holds for 40 more frames and changes within the next 60.
        Steps(40);
        Assert.Equal(first, agent.destination);
        Steps(60);
        Assert.NotEqual(first, agent.destination);

        // At x = 50 the mob is far beyond its 10-unit wander radius, with its agent stopped. For
        // 500 frames no destination may lie beyond x = 50.
        mob.transform.position = new Vector3(50, 0, 0);
        agent.isStopped = true;
        for (int i = 0; i < 500; i++)
        {
            Steps(1);
            Assert.True(agent.destination.x <= 50, $"went to {agent.destination}");
        }
    }
}
