/*
 * Tests two PyroParticles scripts. First, the constant-fire script fades its looping sound in over
 * StartTime, fades it out over StopTime once Stop is called, and then destroys the object. Second,
 * a collision on a forwarding child reaches the parent projectile's delegate along with a
 * position.
 */
using DigitalRuby.PyroParticles;
using UnityEngine;
using Xunit;

public class FireEffectTests : Level
{
    [Fact]
    public void ConstantFireFadesItsLoopingSoundInAndStopsItBeforeTheEffect()
    {
        var fire = Obj("fire");
        var sound = fire.AddComponent<AudioSource>();
        sound.volume = 0.8f;
        // A StartTime of 1 s is 50 frames, so after 25 frames the volume is about half of 0.8, and
        // it is full by frame 75.
        var effect = Add<FireConstantBaseScript>(fire, ("StartTime", 1f), ("StopTime", 1f));
        Steps(25);
        Assert.True(sound.isPlaying);
        Assert.True(sound.loop);
        Near(0.4f, sound.volume, 0.05f);
        Steps(50);
        Near(0.8f, sound.volume);
        Assert.True(fire);

        effect.Stop();
        // Fading out mirrors fading in: 0.4 after 25 frames, with the sound stopped and the fire
        // destroyed by frame 55.
        Steps(25);
        Near(0.4f, sound.volume, 0.05f);
        Steps(30);
        Assert.False(sound.isPlaying);
        Assert.False(fire);
    }

    [Fact]
    public void CollisionOnAForwardingChildReachesTheProjectilesDelegate()
    {
        var projectile = Obj("projectile");
        var script = projectile.AddComponent<FireProjectileScript>();
        var child = Obj("flame", 2, 1, 5);
        child.transform.SetParent(projectile.transform);
        child.AddComponent<FireCollisionForwardScript>();
        FireProjectileScript reported = null;
        var at = Vector3.zero;
        script.CollisionDelegate = (s, pos) => { reported = s; at = pos; };
        Steps(1);
        // The collision is sent to the child, not the projectile. The reported point equals the
        // child's position (2, 1, 5).
        child.SendMessage("OnCollisionEnter", new Collision(Obj("wall")));
        Assert.Same(script, reported);
        Near(new Vector3(2, 1, 5), at);
    }
}
