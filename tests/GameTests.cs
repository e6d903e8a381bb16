using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests, which share the stand-in's static state, run one at a time.
public class GameTests
{
    static Vector3 Player => Program.player.transform.position;

    /// <summary>
    /// Input is cleared after every frame, so a held key or axis is sent again on each of the count
    /// frames.
    /// </summary>
    static void Frames(int count, string line = "")
    {
        for (int i = 0; i < count; i++)
        {
            Program.Frame(line);
        }
    }

    static bool Shows(int powerup) => Program.powerups[powerup].GetComponent<PowerupScript>().model.GetComponent<Renderer>().enabled;

    static bool MaskShows => Program.overlay.GetComponent<Renderer>().enabled;

    [Fact]
    public void MenuFire1LoadsTheLevelAndEscapeQuits()
    {
        Program.Load("Menu");
        Program.Frame("Fire1");
        Assert.Equal("Hall Monitor", SceneManager.GetActiveScene().name);
        Program.Load("Menu");
        Program.Frame("Escape");
        Assert.True(Application.quit);
    }

    [Fact]
    public void MouseTurnsTheBodyAndPitchStopsAt90()
    {
        // Cursor state is static and no scene load resets it, so it is cleared here for the lock
        // assertion below to prove something.
        Cursor.lockState = CursorLockMode.None;
        Program.Load("Hall Monitor");
        Program.Frame("Mouse X=45");
        Frames(10, "Vertical=1");
        Assert.True(Player.x > 1 && Math.Abs(Player.z) < 0.01f);
        Frames(20, "Mouse Y=-10");
        Assert.Equal(90, Program.camera.transform.localRotation.eulerAngles.x);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void WalksAheadJumpsAndLandsWithNoJumpInTheAir()
    {
        Program.Load("Hall Monitor");
        Frames(10, "Vertical=1");
        Assert.True(Player.z > 1);
        Program.Frame("Jump");
        Frames(40);
        float y = Player.y;
        Program.Frame("Jump");
        // Forty frames after the first jump the player is still in the air; the second jump must
        // leave it above the floor but no higher than before.
        Assert.InRange(Player.y, 0.1f, y);
        Frames(30);
        Assert.Equal(0, Player.y);
    }

    [Fact]
    public void PowerupGivesAnAirJumpForItsTimeAndTheNextBringsItBack()
    {
        Program.Load("Hall Monitor");
        Frames(30, "Vertical=1");
        Assert.False(Shows(0));
        Assert.True(MaskShows);
        Frames(15, "Vertical=-1");
        Program.Frame("Jump");
        Frames(40);
        float y = Player.y;
        Program.Frame("Jump");
        Assert.True(Player.y > y);
        // 250 frames of 0.02 seconds make 5 seconds, the powerup's time, after which the model and
        // mask are expected back in their earlier states.
        Frames(250);
        Assert.True(Shows(0));
        Assert.False(MaskShows);
        Frames(50, "Vertical=1");
        Assert.True(Shows(0));
        Assert.False(Shows(1));
    }

    [Fact]
    public void PowerupBobsWithinItsRangeAndTurnsADegreeAFrame()
    {
        Program.Load("Hall Monitor");
        Transform powerup = Program.powerups[0].transform;
        for (int i = 0; i < 300; i++)
        {
            Program.Frame("");
            Assert.InRange(powerup.position.y, -0.002f, 0.102f);
        }
        // One degree a frame over 300 frames; the stub's angles never wrap, so the sum stays 300.
        Assert.Equal(300, powerup.localRotation.eulerAngles.y);
    }

    [Fact]
    public void WinVolumeLoadsTheNextLevel()
    {
        Program.Load("Hall Monitor");
        Frames(100, "Vertical=1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DeathVolumeReloadsTheLevelAsItStarted()
    {
        Program.Load("Hall Monitor");
        Frames(30, "Vertical=1");
        GameObject player = Program.player;
        // A reload builds a new player object, which ends the loop before its 100 frames.
        for (int i = 0; i < 100 && Program.player == player; i++)
        {
            Program.Frame("Vertical=-1");
        }
        Assert.NotSame(player, Program.player);
        Assert.Equal(0, Player.z);
        Assert.True(Shows(0));
    }

    [Fact]
    public void NametagShowsTheLevelNameFor2Point5Seconds()
    {
        Program.Load("Hall Monitor");
        TMPro.TextMeshPro text = Program.nametag.GetComponent<TMPro.TextMeshPro>();
        // 120 frames are 2.4 seconds, still under 2.5; ten more make 2.6 seconds, past it.
        Frames(120);
        Assert.Equal("HALL MONITOR", text.text);
        Frames(10);
        Assert.Equal("", text.text);
    }
}
