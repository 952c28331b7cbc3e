/*
 * Runs scripted game sessions and checks how joined players spawn on and move about the ship, how
 * their weight tilts and slides it, and where the camera ends up. Play.Lines starts a session from
 * input lines, Play.More continues it, and Play.Find and Play.Near read and compare transforms.
 */
using UnityEngine;
using Xunit;

public class ShipTests
{
    [Fact]
    public void JoinedPlayersSpawnOnTheShipAtTheirSpots()
    {
        Play.Lines("a_p1", "a_p3", "start_p1", "");
        Spawned("RedPlayer(Clone)", new Vector3(-1.5f, 5, -1));
        Spawned("GreenPlayer(Clone)", new Vector3(-1.5f, 5, -2.5f));
        Assert.Null(GameObject.Find("BluePlayer(Clone)"));
        Assert.Null(GameObject.Find("YellowPlayer(Clone)"));

        // Red and Green are missing here, so this Play.Lines call starts a session apart from the
        // first one.
        Play.Lines("a_p4", "a_p2", "start_p1", "");
        Spawned("BluePlayer(Clone)", new Vector3(1.5f, 5, -1));
        Spawned("YellowPlayer(Clone)", new Vector3(1.5f, 5, -2.5f));
        Assert.Null(GameObject.Find("RedPlayer(Clone)"));
        Assert.Null(GameObject.Find("GreenPlayer(Clone)"));
    }

    /// <summary>
    /// Passes when the player is a child of Ship1 and sits at its spot, offset by ShipRoot's world
    /// position.
    /// </summary>
    static void Spawned(string name, Vector3 spot)
    {
        Assert.Same(Play.Find("Ship1"), Play.Find(name).parent);
        // The ship has carried them forward for one frame since.
        Play.Near(spot + Play.Find("ShipRoot").position, Play.Find(name).position);
    }

    [Fact]
    public void EachPlayerMovesWithTheirOwnStick()
    {
        Play.Lines("a_p1", "a_p3", "start_p1", "h_p1=-1 v_p3=1", "wait 5");
        Assert.Equal("IsMoving", Play.Find("RedPlayer(Clone)").GetComponent<Animator>().lastTrigger);
        Play.More("h_p1=0 v_p3=0", "wait 5");
        // Six frames at speed 10 is one unit, seen on the ship, which has hardly turned yet.
        Play.Near(new Vector3(-2.5f, 0, -1), Play.Find("RedPlayer(Clone)").localPosition, 0.05f);
        // Raising p3's vertical stick moved Green from z = -2.5 to -3.5 on the ship.
        Play.Near(new Vector3(-1.5f, 0, -3.5f), Play.Find("GreenPlayer(Clone)").localPosition, 0.05f);
        Assert.Equal("IsIdle", Play.Find("RedPlayer(Clone)").GetComponent<Animator>().lastTrigger);
    }

    [Fact]
    public void WeightTiltsTheShipWhichSlidesWithinItsLimitsWhileMovingOn()
    {
        Play.Lines("a_p1", "start_p1", "wait 60");
        Assert.InRange(Play.Find("Ship1").localEulerAngles.z, 1, 25.01f);
        Assert.True(Play.Find("ShipSlide").position.x < 0);

        Play.Lines("a_p2", "start_p1", "wait 720");
        // 335 is -25 wrapped into 0 to 360: the same 25 degree limit as above, leaning the other
        // way.
        Assert.Equal(335, Play.Find("Ship1").localEulerAngles.z, 0.01);
        Assert.Equal(15, Play.Find("ShipSlide").position.x, 0.001);
        // 720 frames at 4 units per 60 frames puts the root at z = 48.
        Assert.Equal(720 * 4 / 60f, Play.Find("ShipRoot").position.z, 0.01);
    }

    [Fact]
    public void CameraFacesTheShipAndHeadsToTheSpotForItsSide()
    {
        Play.Lines("a_p1", "start_p1", "wait 720");
        // With only p1 aboard the camera ends at rightCam; with only p2 aboard it ends at leftCam.
        Play.Near(Play.Find("rightCam").position, Camera.main.transform.position);
        Play.Facing(Camera.main.transform, Play.Find("Ship1"));

        Play.Lines("a_p2", "start_p1", "wait 720");
        Play.Near(Play.Find("leftCam").position, Camera.main.transform.position);
    }
}
