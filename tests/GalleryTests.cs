/*
 * Checks the gallery's scripts through the Player, driving it with the same typed commands and
 * reading the GUI stub's drawn controls and the components Show reports. Each test gets a fresh
 * Player, whose constructor resets the static engine state, and the assembly attribute keeps tests
 * from running at once, since they share that state. Timing checks count frames: one command is
 * one frame of 1/60 s, and "wait S" is round(S × 60) frames.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, as the engine's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GalleryTests
{
    private readonly Player player = new Player();

    /// <summary>
    /// Kind and label only, so assertions don't depend on control positions.
    /// </summary>
    private static string[] Drawn()
    {
        return GUI.drawn.Select(c => c.kind + " " + c.label).ToArray();
    }

    [Fact]
    public void PointerViewerShowsPanelWhileHoveredAndOpensTheCaptionVideo()
    {
        this.player.Command("hover PaintingViewerOne");
        Assert.Contains("button \"Garde du corps\"", Drawn());
        Assert.DoesNotContain(GUI.drawn, c => c.kind == "window");

        this.player.Command("click 700 190");
        Assert.Equal("window videoTexture2", Drawn().Last());

        // A second click elsewhere closes the video window.
        this.player.Command("click 600 50");
        Assert.DoesNotContain(GUI.drawn, c => c.kind == "window");

        this.player.Command("leave");
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void ZoneViewerShowsPanelWhileVisitorIsInsideAndKeepsTheFirstVideoOpen()
    {
        this.player.Command("enter DoorLatchViewer");
        Assert.Contains("button picture2", Drawn());

        this.player.Command("click 600 220");
        this.player.Command("click 900 50");
        // After clicks at 600,220 and 900,50 and six more frames, the first video window is still
        // the last control drawn.
        this.player.Command("wait 0.1");
        Assert.Equal("window videoTexture1", Drawn().Last());

        this.player.Command("exit DoorLatchViewer");
        Assert.Empty(GUI.drawn);

        this.player.Command("enter VanishingLinesViewer");
        this.player.Command("click 600 240");
        this.player.Command("click 900 50");
        Assert.Equal("window videoTexture1", Drawn().Last());
    }

    [Fact]
    public void ProximityShowsThePaintingOnlyWithinProximity()
    {
        Renderer renderer = this.player.painting.GetComponent<Renderer>();
        // The proximity object stands at (0, 0, 10): these walks put the visitor 1, 2, 1.5 and 10
        // units from it, and only 1 and 1.5 show the painting.
        this.player.Command("walk 0 0 9");
        Assert.True(renderer.enabled);
        this.player.Command("walk 0 0 8");
        Assert.False(renderer.enabled);
        this.player.Command("walk 0 0 8.5");
        Assert.True(renderer.enabled);
        this.player.Command("walk 0 0 0");
        Assert.False(renderer.enabled);
    }

    [Fact]
    public void FastContactSpawnsSparksAtThePointTurnedOntoTheNormal()
    {
        this.player.Command("contact 1 2 3 1 0 0 5");
        GameObject spark = GameObject.scene.Single(o => o.name == "Sparks(Clone)");
        Assert.Equal(new Vector3(1, 2, 3), spark.transform.position);
        Quaternion rotation = spark.transform.rotation;
        // The expected rotation is FromToRotation from (0, 1, 0) onto the normal (1, 0, 0): axis
        // (0, 0, -1), dot 0, normalised to (0, 0, -0.71, 0.71).
        Assert.Equal(-Math.Sqrt(0.5), rotation.z, 5);
        Assert.Equal(Math.Sqrt(0.5), rotation.w, 5);
        Assert.Equal(0, rotation.x, 5);
        Assert.Equal(0, rotation.y, 5);
    }

    [Fact]
    public void SparksNeedSpeedAboveTheLimitAndKeepTimerateApart()
    {
        // Speed 0.1 gives no spark in 30 frames; 0.2 gives one within 6 frames and a second 1
        // frame later; after release, 60 frames add none.
        this.player.Command("contact 0 0 0 0 1 0 0.1");
        this.player.Command("wait 0.5");
        Assert.DoesNotContain(GameObject.scene, o => o.name == "Sparks(Clone)");

        this.player.Command("contact 0 0 0 0 1 0 0.2");
        this.player.Command("wait 0.1");
        Assert.Equal(1, GameObject.scene.Count(o => o.name == "Sparks(Clone)"));
        this.player.Command("wait 0.02");
        Assert.Equal(2, GameObject.scene.Count(o => o.name == "Sparks(Clone)"));

        this.player.Command("release");
        this.player.Command("wait 1");
        Assert.Equal(2, GameObject.scene.Count(o => o.name == "Sparks(Clone)"));
    }

    [Fact]
    public void ElevatorBobsBySineOfTimeAboutItsStartingHeight()
    {
        // 180 frames put Time.time at exactly 3, so y is compared with sin(1.5).
        this.player.Command("wait 3");
        Assert.Equal(Mathf.Sin(Time.time * 0.5f), this.player.elevator.transform.position.y, 3);
    }

    [Fact]
    public void ThrustEmitsPulsesLightAndPlaysTheClipUntilReleased()
    {
        this.player.Command("thrust 1");
        AudioSource audio = this.player.propulsor.GetComponent<AudioSource>();
        Assert.True(this.player.propulsor.GetComponent<ParticleEmitter>().emit);
        // One frame has run, so Time.time is 1/60 here.
        Assert.Equal((Mathf.Cos(Time.time * 2 * Mathf.PI) * 0.5f + 0.5f) * 3, this.player.propulsor.GetComponent<Light>().intensity, 4);
        Assert.Equal("jetsound", audio.played.Single().name);

        this.player.Command("thrust 0");
        Assert.False(this.player.propulsor.GetComponent<ParticleEmitter>().emit);
        Assert.Equal(0, this.player.propulsor.GetComponent<Light>().intensity);
    }

    [Fact]
    public void SoundsKeepSoundrateApartAndNoClipPlaysNothing()
    {
        AudioSource audio = this.player.propulsor.GetComponent<AudioSource>();
        this.player.Command("thrust 1");
        // The frame after the first sound plays nothing; the one after that plays again.
        this.player.Frame();
        Assert.Single(audio.played);
        this.player.Frame();
        Assert.Equal(2, audio.played.Count);

        // With no clip, 60 frames play nothing more.
        this.player.propulsor.GetComponent<emitpropulsor>().jetsound = null;
        this.player.Command("wait 1");
        Assert.Equal(2, audio.played.Count);
    }

    [Fact]
    public void SplashFadesInAndOutThenLoadsTheNextLevelAfterAboutThreeSeconds()
    {
        GUITexture texture = this.player.splash.GetComponent<GUITexture>();
        this.player.Frame();
        Assert.Equal(0, texture.color.a);
        float peak = 0;
        // 173 more frames make 174 in all, Time.time 2.9: alpha has risen to 0.5 and fallen back
        // to 0, and no level is loaded yet.
        for (int i = 1; i < 174; i++)
        {
            this.player.Frame();
            peak = Math.Max(peak, texture.color.a);
        }
        Assert.Equal(0.5f, peak, 2);
        Assert.Equal(0, texture.color.a);
        Assert.Equal(-1, Application.loadedLevel);

        // 18 more frames reach Time.time 3.2, by which level 1 is loaded.
        this.player.Command("wait 0.3");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void NoPanelWithoutPointerOrVisitorAndAClickElsewhereChangesNothing()
    {
        this.player.Command("click 700 190");
        Assert.Empty(GUI.drawn);
        // Each viewer list rejects the other's names.
        Assert.StartsWith("unknown painting", this.player.Command("hover DoorLatchViewer"));
        Assert.StartsWith("unknown zone", this.player.Command("enter PaintingViewerOne"));

        this.player.Command("hover VelasquezQuestionViewer");
        this.player.Command("click 700 190");
        string[] open = Drawn();
        // A click on no button leaves the same controls drawn.
        this.player.Command("click 10 10");
        Assert.Equal(open, Drawn());

        // Moving the pointer to another painting swaps the panel shown.
        this.player.Command("hover MarcelaUlloaViewer");
        Assert.Contains("button \"doña Marcela de Ulloa (Chaperonne de la princesse) \"", Drawn());
        Assert.DoesNotContain("button \"Garde du corps\"", Drawn());
    }
}
