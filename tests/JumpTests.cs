/*
 * Exercises a jump from the scene's load to the landing area: the jump button's timed states, the
 * gravity the jump sets, the camera following, steering by tilt and by the Horizontal axis, the
 * speed buttons, the parachute, rings, obstacles and the sky segments that pass. Most tests start
 * from GameTest.Jumped, which presses the jump and waits until Diver.a reaches 2. They then move
 * the diver by setting its position and stepping frames, so that the physics step's trigger checks
 * fire. Fields such as ran_num are set directly to pick a case that would otherwise be random.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class JumpTests : GameTest
{
    [Fact]
    public void JumpRunsItsStatesWithTheGravitySwitchThenTheCameraFollowsAndTiltOrKeysSteer()
    {
        Load("Main");
        var diver = Diver;
        var camera = Object.FindObjectOfType<CameraScript>().transform;
        // A tilt before the jump: the diver is expected not to move sideways while standing, so x
        // stays exactly 0 after half a second.
        Input.acceleration = new Vector3(0.5f, -0.8f, -0.6f);
        Engine.Run(0.5f);
        Assert.Equal(0, diver.transform.position.x);
        Input.acceleration = Scenes.PhoneAtRest;

        Press("JumpButton");
        Assert.False(Shown("JumpButton"));
        // Right after the press a reads 0.1; the waits below expect 1 and later 2.
        Assert.Equal(0.1f, diver.a);
        Assert.True(diver.animation.IsPlaying("Jump"));
        Assert.Equal(2, diver.animation["Jump"].speed);
        // Until allows 0.2 s, so the gravity switch must come within about ten frames of the
        // press.
        Until(() => Physics.gravity.z > 0, 0.2f);
        Assert.Equal(new Vector3(0, 10.8f, 10.8f), Physics.gravity);
        Until(() => diver.a == 1, 0.6f);
        // -9.8 rather than the stub's starting -9.81 shows that the jump itself set gravity back
        // to a downward pull.
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
        Assert.True(diver.animation.IsPlaying("Falling"));
        Until(() => diver.a == 2, 3.1f);

        // One more frame lets the camera follow the diver's latest height: 10 above it, at x 0 and
        // z 35.
        Engine.Step();
        Assert.Equal(new Vector3(0, diver.transform.position.y + 10, 35), camera.position);
        Input.acceleration = new Vector3(0.5f, -0.8f, -0.6f);
        Engine.Run(1);
        // Tilting 0.5 to the side for a second carries the diver to about x 7, within 0.2.
        Assert.Equal(7, diver.transform.position.x, 0.2f);
        Input.acceleration = Scenes.PhoneAtRest;
        Input.SetAxis("Horizontal", -1);
        Engine.Run(1);
        // Holding the axis at -1 for another second brings it back to about 0, so the keys are
        // expected to move it about 7 in that second, the other way.
        Assert.Equal(0, diver.transform.position.x, 0.2f);
    }

    [Fact]
    public void SpeedUpAndSlowDownSwitchWindDragAndAnimationOnlyBetweenJumpAndChute()
    {
        Load("Main");
        var diver = Diver;
        var wind = GameObject.FindGameObjectWithTag("WindSound").GetComponent<AudioSource>();
        // Before the jump Speed Up changes nothing: no wind, and drag stays 0.35.
        Press("Speed Up");
        Assert.False(wind.isPlaying);
        Assert.Equal(0.35f, diver.rigidbody.drag);

        Press("JumpButton");
        Until(() => diver.a == 1, 1);
        // Once a is 1, Speed Up drops drag to 0, starts the wind and the speed animation; Slow
        // Down undoes all three.
        Press("Speed Up");
        Assert.True(wind.isPlaying);
        Assert.Equal((0f, true), (diver.rigidbody.drag, diver.SpeedFall));
        Assert.True(diver.animation.IsPlaying("SpeedFalling"));
        Press("Slow Down");
        Assert.False(wind.isPlaying);
        Assert.Equal((0.35f, false), (diver.rigidbody.drag, diver.SpeedFall));
        Assert.True(diver.animation.IsPlaying("Falling"));

        // With the chute opened by hand, Speed Up leaves drag at the chute's 0.4 and the wind off.
        diver.ActivateChute();
        Press("Speed Up");
        Assert.False(wind.isPlaying);
        Assert.Equal(0.4f, diver.rigidbody.drag);
    }

    [Fact]
    public void ParachuteButtonTurnsUsableAtThreeThousandAndOpensTheChute()
    {
        var diver = Jumped("Main");
        var chute = Button("ParachuteButton");
        var label = chute.GetComponentInChildren<UnityEngine.UI.Text>();
        // The DistanceManager's position is the height that the 2990 and 3000 below are measured
        // from.
        var plane = GameObject.FindGameObjectWithTag("DistanceManager").transform.position;
        diver.transform.position = plane - new Vector3(0, 2990, 0);
        // 0.1 s lets the button update from the new height before it is read.
        Engine.Run(0.1f);
        Assert.False(chute.interactable);
        // Pressing the button while it is not interactable must leave the chute shut.
        Press("ParachuteButton");
        Assert.False(diver.OpenChute);

        diver.transform.position = plane - new Vector3(0, 3000, 0);
        Engine.Run(0.1f);
        Assert.True(chute.interactable);
        Assert.Equal(Color.white, label.color);
        Assert.False(Shown("Parachute"));
        Press("ParachuteButton");
        Assert.True(Shown("Parachute"));
        Assert.Equal((true, 0.4f), (diver.OpenChute, diver.rigidbody.drag));
        Assert.True(diver.animation.IsPlaying("Parachute"));
        Assert.False(Shown("ParachuteButton"));
    }

    [Fact]
    public void RingAddsItsPointsWithTheSoundAndGoes()
    {
        var diver = Jumped("Main");
        var sound = GameObject.FindGameObjectWithTag("SoundEffect").GetComponent<AudioSource>();
        var manager = GameObject.Find("RingManager").GetComponent<RingManager>();
        // The diver falls straight at x 0, so the first ring, once shown, is expected in its path
        // within 10 s.
        Until(() => Shown("Ring"), 1);
        Until(() => Score > 0, 10);
        // 150 when rand_obj is 0, else 300: the points depend on which kind of ring was spawned.
        Assert.Equal(manager.rand_obj == 0 ? 150 : 300, Score);
        Assert.True(sound.isPlaying);
        Assert.False(Shown("Ring"));
    }

    [Fact]
    public void RingManagerSpawnsBothKindsOfRing()
    {
        var diver = Jumped("Main");
        var manager = GameObject.Find("RingManager").GetComponent<RingManager>();
        var kinds = new HashSet<string>();
        for (var i = 0; i < 40; i++)
        {
            // Each round puts the diver 1.2 above the manager for a frame, then 50 above it for
            // another, and records the kind then chosen; 40 rounds leave room for the random
            // choice to give both.
            diver.transform.position = manager.transform.position + new Vector3(0, 1.2f, 0);
            Engine.Step();
            diver.transform.position = manager.transform.position + new Vector3(0, 50, 0);
            Engine.Step();
            kinds.Add(manager.selectorArr[manager.rand_obj].name);
        }
        Assert.Equal(new HashSet<string> { "Rings", "Octa_Ring" }, kinds);
    }

    [Fact]
    public void NoRingCountsAfterAnObstacleIsHit()
    {
        var diver = Jumped("Main");
        // Setting the hit flag by hand, without touching an obstacle, is enough: five seconds
        // later the diver is below the ring but has scored nothing.
        diver.isHitObstacles = true;
        Engine.Run(5);
        Assert.True(diver.transform.position.y < GameObject.Find("Ring").transform.position.y);
        Assert.Equal(0, Score);
    }

    [Fact]
    public void ObstaclesManagerShowsOneOfThreeOrNoneAndAHitShowsGameOverTwoSecondsLater()
    {
        var diver = Jumped("Jump 6");
        var obstacles = Object.FindObjectOfType<ObstaclesManager>();
        // ran_num goes from 0 to 4: only 1, 2 and 3 show their own obstacle, while 0 and 4 show
        // none.
        for (var n = 0; n <= 4; n++)
        {
            obstacles.ran_num = n;
            Engine.Step();
            Assert.Equal((n == 1, n == 2, n == 3), (obstacles.Obs1.activeSelf, obstacles.Obs2.activeSelf, obstacles.Obs3.activeSelf));
        }

        // The middle obstacle is put up, then the diver is placed 2 above it so that the next
        // frame's overlap counts as a hit.
        obstacles.ran_num = 2;
        Engine.Step();
        diver.transform.position = obstacles.Obs2.transform.position + new Vector3(0, 2, 0);
        Engine.Step();
        Assert.True(diver.isHitObstacles);
        // 1.9 s without Game Over, then 0.2 s more with it, brackets the two-second delay.
        Engine.Run(1.9f);
        Assert.False(Shown("Game Over"));
        Engine.Run(0.2f);
        Assert.True(Shown("Game Over"));
        Assert.True(diver.animation.IsPlaying("GameOverFinal"));
    }

    [Theory]
    [InlineData("Main", "Background")]
    [InlineData("Jump 6", "Background_2")]
    public void SkySegmentsFollowOneAnotherUntilFourThousandThenTheLandingAreaComes(string scene, string segmentName)
    {
        var diver = Jumped(scene);
        // Speed Up makes the fall faster, so 3000 frames (60 s at 0.02 s each) are enough to reach
        // the end.
        Press("Speed Up");
        var segment = GameObject.Find(segmentName);
        var segments = 0;
        // Runs until something tagged Center appears, taken here as the landing area having come.
        for (var i = 0; i < 3000 && GameObject.FindGameObjectWithTag("Center") == null; i++)
        {
            Engine.Step();
            var now = GameObject.Find(segmentName);
            // The same segment still, or none between one going and the next coming: there is
            // nothing to check.
            if (now == segment || now == null)
                continue;
            // Each new segment sits 250 below the one it follows.
            Assert.Equal(segment.transform.position.y - 250, now.transform.position.y);
            // The old reference is expected to compare equal to null once its object is destroyed;
            // it is checked before it is replaced.
            Assert.True(segment == null, "the segment before goes");
            (segment, segments) = (now, segments + 1);
        }
        Engine.Step();
        // 16 segments of 250 each make 4000, the distance after which segments stop and the
        // landing area takes their place.
        Assert.Equal(16, segments);
        Assert.Null(GameObject.Find(segmentName));
        Assert.True(Fallen > 4000);
        // The landing area takes a segment's place, 250 below the last one.
        Assert.Equal(segment.transform.position.y - 250, GameObject.Find("Landing Area").transform.position.y);
    }
}
