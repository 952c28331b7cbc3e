using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class SeaTests
{
    [Fact]
    public void SeaVerticesStandAtTheirFlatHeightPlusTheWave()
    {
        Play.Lines("start_p1", "wait 30");
        GameObject sea = GameObject.Find("Sea");
        WaveGenerator waves = sea.GetComponent<WaveGenerator>();
        foreach (Vector3 v in sea.GetComponent<MeshFilter>().mesh.vertices)
            Assert.Equal(Mathf.Sin(Time.time * waves.speed + v.x + v.z) * waves.scale, v.y, 0.0001);
    }

    [Fact]
    public void ClickPlacesAWaveUnderTheMouseAndWavesGrowBySpeed()
    {
        Play.Lines("start_p1", "wait 2", "mouse=960,540 Fire1");
        Transform camera = Camera.main.transform;
        Play.Near(camera.position + camera.rotation * new Vector3(0, 0, 19.3f), Play.Find("Wave(Clone)").position);
        float speed = GameObject.Find("Wave").GetComponent<WavePropagator>().speed;
        Play.Near(new Vector3(1, 1, 1) * (float)Math.Pow(speed, 3), Play.Find("Wave").localScale, 0.0001f);
        // A placed wave carries the script too, but a click places one wave only.
        Play.More("Fire1", "Fire1");
        Assert.Equal(3, Engine.Active().Count(o => o.name.StartsWith("Wave(Clone)")));
    }

    [Fact]
    public void TourGoesFromWaypointOneToNineAndBackToOne()
    {
        // The agent stops on a waypoint, or short of it by up to its stopping distance.
        foreach (float stoppingDistance in new[] { 0, 0.5f })
        {
            Play.Lines();
            GameObject.Find("TourCam").GetComponent<NavMeshAgent>().stoppingDistance = stoppingDistance;
            Play.More("wait 700");
            // NavMeshCam logs its destination, then waypoint one, on every frame.
            var destinations = new List<string>();
            foreach (string logged in Play.output.ToString().Split('\n').Where(l => l.StartsWith("(")).Where((l, i) => i % 2 == 0))
                if (destinations.Count == 0 || destinations[^1] != logged) destinations.Add(logged);
            Assert.Equal(Enumerable.Range(1, 9).Append(1).Select(i => Play.Find("Waypoint" + i).position.ToString()), destinations.Take(10));
        }
    }
}
