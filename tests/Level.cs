// Builds scenes as the engine would hold them and steps their frames through the engine stand-in.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Level
{
    protected Level() => Engine.Reset();

    protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // The player as the scenes hold it: "alien_character", tagged Player, with a collider.
    protected static GameObject Player(float x = 0, float y = 1, float z = 0)
    {
        var player = Obj("alien_character", x, y, z, "Player");
        player.AddComponent<Collider>();
        return player;
    }

    protected static T Add<T>(GameObject o, params (string field, object value)[] fields) where T : Component
    {
        var component = o.AddComponent<T>();
        foreach (var (field, value) in fields) Engine.Set(component, field, value);
        return component;
    }

    // Sets a static counter of the game, as a new game would start it.
    protected static void Static(string type, string field, object value) =>
        System.Type.GetType(type + ", Game").GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);

    protected static void Steps(int frames, float deltaTime = 0.02f)
    {
        for (int i = 0; i < frames; i++) Engine.Step(deltaTime);
    }

    protected static void Near(float expected, float actual, float tolerance = 0.01f) =>
        Assert.True(Math.Abs(expected - actual) <= tolerance, $"expected {expected}, got {actual}");

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");
}
