/*
 * Plays lobby sessions through Play, each one starting fresh on the Lobby scene. The tests check
 * the test cube's motion, who joins and how often the cannon plays, which layout is active, the
 * start into the game and the lobby camera.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void HorizontalAxisMovesTheTestObjectTheOtherWayAtTwoUnitsASecond()
    {
        // Setting the axis runs one frame and the wait runs 59 more, so 60 frames of 1/60 s make
        // one second, and at 2 units a second the opposite way that gives x = -2. The axis stays
        // held across the wait.
        Play.Lines("Horizontal=1", "wait 59");
        Play.Near(new Vector3(-2, 0, 0), Play.Find("TestCube").position);
        // Holding -1 for another second brings the cube back to the origin.
        Play.More("Horizontal=-1", "wait 59");
        Play.Near(Vector3.zero, Play.Find("TestCube").position);
    }

    [Fact]
    public void FirstAPressJoinsAPlayerAndASecondAddsNobody()
    {
        Play.Lines("a_p2", "a_p2", "a_p1");
        // The repeated a_p2 does not play the cannon a second time.
        Assert.Equal(2, GameObject.Find("cannon").GetComponent<AudioSource>().timesPlayed);
        Play.Near(new Vector3(3.56f, 2.7f, 17.34f), Play.Find("BluePlayer(Clone)").position);
        Play.Near(new Vector3(1.61f, 2.7f, 17.38f), Play.Find("RedPlayer(Clone)").position);
        Assert.Equal(new[] { "layout2" }, Layouts());
    }

    [Fact]
    public void OnePlayerJoinsAFrameUpToFour()
    {
        // Red is checked first, so green's press on the same frame is lost.
        Play.Lines("a_p3 a_p1", "a_p3", "a_p4", "a_p2 a_p4", "a_p1");
        Assert.Equal(4, GameObject.Find("cannon").GetComponent<AudioSource>().timesPlayed);
        Play.Near(new Vector3(5.23f, 2.7f, 17.69f), Play.Find("RedPlayer(Clone)").position);
        Play.Near(new Vector3(3.57f, 2.7f, 17.38f), Play.Find("GreenPlayer(Clone)").position);
        Play.Near(new Vector3(1.73f, 2.7f, 17.38f), Play.Find("YellowPlayer(Clone)").position);
        Play.Near(new Vector3(0.09f, 2.7f, 17.81f), Play.Find("BluePlayer(Clone)").position);
        // One copy per joined player: the five frames of presses made four copies and no more.
        Assert.Equal(4, Engine.Active().Count(o => o.name.EndsWith("(Clone)")));
        Assert.Equal(new[] { "layout4" }, Layouts());
    }

    [Fact]
    public void AnyStartPressLoadsTheGameAndKeepsWhoJoined()
    {
        // The load waits for the end of the start_p4 frame, so by the time Lines returns the lobby
        // objects are gone.
        Play.Lines("a_p3", "start_p4");
        Assert.Null(GameObject.Find("Lobby"));
        Assert.NotNull(GameObject.Find("Ship1"));
        // p3Active survives the scene load because it is static; Play.Lines reset it before this
        // session, so p1Active stays false as p1 never joined.
        Assert.True(PlayerAddition.p3Active);
        Assert.False(PlayerAddition.p1Active);
    }

    [Fact]
    public void LobbyCameraFacesTheShipAndDriftsOneUnitASecond()
    {
        // An empty line still runs one frame, so the scripts' Start has run before the starting
        // position is read.
        Play.Lines("");
        Vector3 start = Play.Find("Main Camera").position;
        Play.More("wait 60");
        Assert.InRange(Vector3.Distance(start, Play.Find("Main Camera").position), 0.99f, 1.01f);
        Play.Facing(Play.Find("Main Camera"), Play.Find("LobbyShip"));
    }

    /// <summary>
    /// Only active objects are listed, so a hidden layout is left out.
    /// </summary>
    static string[] Layouts() => Engine.Active().Select(o => o.name).Where(n => n.StartsWith("layout")).ToArray();
}
