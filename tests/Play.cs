using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays typed lines through the example's host, as its start does.</summary>
static class Play
{
    public static StringWriter output;

    /// <summary>A new play session on the Lobby, then the lines.</summary>
    public static void Lines(params string[] lines)
    {
        // Entering play mode reloads the scripts, so their static fields start from their defaults.
        foreach (FieldInfo field in typeof(ShipMovement).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Console.SetOut(output = new StringWriter());
        Host.Start();
        More(lines);
    }

    public static void More(params string[] lines)
    {
        foreach (string line in lines) Host.Line(line);
    }

    public static Transform Find(string name) => GameObject.Find(name)?.transform;

    public static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected {expected}, got {actual}");

    public static void Facing(Transform viewer, Transform target)
    {
        Vector3 toward = target.position - viewer.position;
        Near(toward * (1 / Vector3.Distance(toward, Vector3.zero)), viewer.rotation * Vector3.forward, 0.02f);
    }
}
