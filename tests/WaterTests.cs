/*
 * Checks water deaths, timed respawns and the ship sinking by running scripted sessions and
 * reading scene objects, DeathManager's static dead flags and the output log.
 */
using UnityEngine;
using Xunit;

public class WaterTests
{
    [Fact]
    public void PlayerWhoEntersWaterIsTakenOutAndFlaggedDead()
    {
        Play.Lines("a_p1", "a_p2", "start_p1", "h_p2=1", "wait 20");
        Assert.Null(GameObject.Find("BluePlayer(Clone)"));
        Assert.True(DeathManager.player2dead);
        Assert.Equal(1, GameObject.Find("death noise").GetComponent<AudioSource>().timesPlayed);
        Assert.NotNull(GameObject.Find("RedPlayer(Clone)"));
        Assert.False(DeathManager.player1dead);
    }

    [Fact]
    public void DeadPlayerComesBackAfterAFullDelayEachTimeWithoutRed()
    {
        Play.Lines("a_p2", "start_p1", "");
        for (int death = 0; death < 2; death++)
        {
            // Push p2 right one frame at a time until Blue is gone, for at most 60 frames.
            for (int frame = 0; frame < 60 && GameObject.Find("BluePlayer(Clone)") != null; frame++) Play.More("h_p2=1");
            // The release frame plus 118 waits is 119 frames with Blue still absent; the frame
            // after that brings Blue back.
            Play.More("h_p2=0", "wait 118");
            Assert.Null(GameObject.Find("BluePlayer(Clone)"));
            Play.More("");
            Transform spot = Play.Find("Ship1");
            Play.Near(new Vector3(spot.position.x, 10, spot.position.z - 1), Play.Find("BluePlayer(Clone)").position);
        }
    }

    [Fact]
    public void ShipThatHitsAHazardStopsAndSinksAndTheLossIsShown()
    {
        // With no players joined, the ship runs on its own until it hits a hazard.
        Play.Lines("start_p1", "wait 60");
        Assert.Null(GameObject.Find("Loss"));
        Play.More("wait 1000");
        Assert.Contains("Hit", Play.output.ToString());
        Assert.NotNull(GameObject.Find("Loss"));
        Vector3 root = Play.Find("ShipRoot").position, slide = Play.Find("ShipSlide").position;
        Assert.Equal(-6, slide.y, 0.05);
        // Sixty more frames leave both transforms in place, so the sunk ship has stopped.
        Play.More("wait 60");
        Play.Near(root, Play.Find("ShipRoot").position);
        Play.Near(slide, Play.Find("ShipSlide").position);
    }
}
