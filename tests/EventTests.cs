/*
 * Event tests cover the trigger and timed-sequence scripts. Each test builds one script with Add,
 * fires it with Enter or uses it with E, then steps game time with At. It then checks which
 * objects are active, which clips and sounds play, and whether the collider is off. Times are
 * mostly checked in pairs just before and after a delayed step, so each pair pins when a wait in
 * the script ends. The last tests set a build index and place a Camera to check scripts that act
 * on what it sees.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class EventTests : Scene
{
    [Fact]
    public void ATriggerSlamsTheDoorThenPutsOutTheLight()
    {
        // The slam sound and the collider change come at once, while the slam clip waits one
        // second. Alight goes off between 1.01 and 1.3.
        var t = Add<aTrigger>();
        Show(t.Alight);
        Enter(t);
        Assert.True(t.DoorSlam.isPlaying);
        Assert.False(ColliderOn(t));
        At(0.99f);
        Assert.False(Plays(t.TheDoor, "DoorSlamClose"));
        At(1.01f);
        Assert.True(Plays(t.TheDoor, "DoorSlamClose"));
        Shown(t.Alight);
        At(1.3f);
        Hidden(t.Alight);
    }

    [Fact]
    public void Trigger002SwitchesTheLampsOnInTurn()
    {
        // Lamp2 comes on at entry and Lamp3 about 0.4 seconds later. By 2.5, every lamp through
        // Lamp8 is on.
        var t = Add<Trigger002>();
        Enter(t);
        Shown(t.Lamp2);
        At(0.39f);
        Hidden(t.Lamp3);
        At(0.41f);
        Shown(t.Lamp3);
        Hidden(t.Lamp4);
        At(2.5f);
        Shown(t.Lamp4, t.Lamp5, t.Lamp6, t.Lamp7, t.Lamp8);
    }

    [Fact]
    public void Trigger003BlowsTheLightAndHidesItAfterFourSeconds()
    {
        // The light is hidden about 4.25 seconds after entry, between the checks at 4.24 and 4.26.
        var t = Add<Trigger003>();
        Show(t.TheLight);
        Enter(t);
        Assert.True(Plays(t.TheLight, "LightBlow") && t.Ambience.isPlaying && t.FlickerLight.isPlaying);
        At(4.24f);
        Shown(t.TheLight);
        At(4.26f);
        Hidden(t.TheLight);
    }

    [Fact]
    public void Trigger101FiresOnlyWithTheFlashlight()
    {
        // Without FlashLight active, the first entry fires nothing and the collider stays on. The
        // second entry, with it shown, fires.
        var t = Add<Trigger101>();
        Enter(t);
        Assert.True(ColliderOn(t));
        Hidden(t.TriggerRedHall);
        Show(t.FlashLight);
        Enter(t);
        Assert.True(t.Ambience.isPlaying);
        Shown(t.TriggerRedHall, t.RedHallLight);
        Assert.False(ColliderOn(t));
    }

    [Fact]
    public void Trigger102PutsTheLightsOutSevenSecondsAfterEachEntry()
    {
        // The entry at 3 does not move the first blackout: the lights still go out at 7. Shown
        // again, they go out at 10, seven seconds after the second entry.
        var t = Add<Trigger102>();
        Show(t.lights);
        Enter(t);
        At(3);
        Enter(t);
        At(6.99f);
        Shown(t.lights);
        At(7.01f);
        Hidden(t.lights);
        Show(t.lights);
        At(10.01f);
        Hidden(t.lights);
    }

    [Fact]
    public void Trigger103ShowsTheWallAndTheNextTrigger()
    {
        var t = Add<Trigger103>();
        Enter(t);
        Shown(t.Wall, t.Trigger);
        Assert.False(ColliderOn(t));
    }

    [Fact]
    public void Trigger104BlacksOutThenGivesEverythingButTheDoorBack()
    {
        var t = Add<Trigger104>();
        // The controller is added to Player so the test can watch it go off with the blackout at 3
        // and come back by 4.6.
        var controller = t.Player.AddComponent<FirstPersonController>();
        Show(t.Door, t.DoorWays, t.FlashLightOn);
        Enter(t);
        At(2.99f);
        Shown(t.FlashLightOn);
        At(3.01f);
        Hidden(t.FlashLightOn, t.DoorWays, t.Door);
        Assert.False(controller.enabled);
        At(4.6f);
        Shown(t.FlashLightOn, t.DoorWays);
        Hidden(t.Door);
        Assert.True(controller.enabled);
    }

    [Fact]
    public void Trigger200TurnsTheDoorTriggerOffAndOpensTheDoor()
    {
        var t = Add<Trigger200>();
        Show(t.TheDoorTrigger);
        Enter(t);
        Hidden(t.TheDoorTrigger);
        Assert.True(Plays(t.TheDoor, "DoorOpen90"));
    }

    [Fact]
    public void Trigger301ClosesTheLastDoorShowsTheMonsterAndFadesToTheLastRoom()
    {
        var t = Add<Trigger301>();
        // The controller is off from entry until the Chopin step at about 2.5, when Monstro and
        // the candles appear. They are gone by 3.6, and LastRoom shows with FadeScreen by 4.3.
        var controller = t.player.AddComponent<FirstPersonController>();
        Show(t.Lights);
        Enter(t);
        Assert.False(controller.enabled);
        Assert.True(Plays(t.Door, "LastDoorClose") && t.CloseDoor.isPlaying);
        Hidden(t.Lights);
        At(2.49f);
        Hidden(t.Monstro);
        At(2.51f);
        Assert.True(Plays(t.Chopin.gameObject, "Chopin") && controller.enabled);
        Shown(t.Monstro, t.Candle1, t.Candle2);
        At(3.6f);
        Hidden(t.Monstro, t.Candle1, t.Candle2, t.LastRoom);
        At(4.3f);
        Assert.True(Plays(t.UI, "FadeScreen"));
        Shown(t.LastRoom);
    }

    [Fact]
    public void TriggerRedLightBlacksOutThenBringsLamp8AndTheZombie()
    {
        var t = Add<TriggerRedLight>();
        // Lamp8 is switched off on entry with the rest and returns with the zombie at 3, when
        // Lamp8Sound goes off.
        Show(t.Lamp1, t.Lamp3, t.Lamp4, t.Lamp5, t.Lamp6, t.Lamp7, t.Lamp8, t.FlashLight, t.Lamp8Sound);
        Enter(t);
        Shown(t.wall, t.Cutter);
        Hidden(t.Lamp1, t.Lamp3, t.Lamp4, t.Lamp5, t.Lamp6, t.Lamp7, t.Lamp8, t.FlashLight);
        Assert.True(t.Ambience.isPlaying);
        At(2.99f);
        Hidden(t.Lamp8, t.Zombie);
        At(3.01f);
        Shown(t.Lamp8, t.Zombie, t.ZombieTr);
        Hidden(t.Lamp8Sound);
    }

    [Fact]
    public void TriggerUiDarkFadesTheDark()
    {
        var t = Add<TriggerUiDark>();
        Enter(t);
        Assert.True(Plays(t.Dark, "UIfade"));
        Assert.False(ColliderOn(t));
    }

    [Fact]
    public void ZombieTrRunsTheRedLightScare()
    {
        var t = Add<ZombieTr>();
        var zombie = t.Zombie.AddComponent<Animator>();
        // The stop sounds are started first so the scare can be seen stopping them. Frame(0) runs
        // Start for the new script without moving time.
        Show(t.Zombie, t.Wall, t.RedLamb);
        t.AmbienceStop.Play();
        t.CryStop.Play();
        Engine.Frame(0);
        Enter(t);
        // The stub Animator reports a set trigger through GetBool.
        Assert.True(zombie.GetBool("Recognize") && t.LittleJumpScare.isPlaying && t.HeartbeatMid.isPlaying);
        Assert.False(t.AmbienceStop.isPlaying || t.CryStop.isPlaying);
        Hidden(t.Wall);
        // At about 2.7, the heartbeat switches from mid to fast and Zombie gives way to Zombie1.
        // The fast beat has stopped by 9.8.
        At(2.69f);
        Assert.False(t.HeartbeatFast.isPlaying);
        At(2.71f);
        Assert.True(t.HeartbeatFast.isPlaying && Plays(t.Light, "LightFlickering"));
        Assert.False(t.HeartbeatMid.isPlaying);
        Hidden(t.Zombie);
        Shown(t.Zombie1);
        At(3.3f);
        Assert.True(t.LoudJumpScare.isPlaying);
        At(4.8f);
        Hidden(t.Zombie1, t.RedLamb);
        Shown(t.Flashlight);
        Assert.True(t.AmbienceStop.isPlaying);
        At(9.8f);
        Assert.False(t.HeartbeatFast.isPlaying);
    }

    [Fact]
    public void RoundTriggerChangesTheCorridorOnEachOfThreeEntries()
    {
        var t = Add<RoundTrigger>();
        Show(t.PrevWall);
        // Each entry moves the corridor one stage, and only the third turns the collider off.
        Enter(t);
        Shown(t.Wall36);
        Hidden(t.Blood, t.AfterWall);
        Enter(t);
        Shown(t.Blood, t.Door1, t.RDoor1, t.Door2, t.RDoor2, t.Door3, t.RDoor3, t.Door4, t.RDoor4, t.AfterWall, t.Trigger104);
        Hidden(t.PrevWall);
        Assert.True(ColliderOn(t));
        Enter(t);
        Assert.False(ColliderOn(t));
    }

    [Fact]
    public void LastTriggerSwapsInTheMonster()
    {
        var t = Add<LastTrigger>();
        Show(t.MonstroPre);
        Enter(t);
        Shown(t.Monstro);
        Hidden(t.MonstroPre);
        Assert.True(t.AmbientFx1.isPlaying);
        Assert.False(ColliderOn(t));
    }

    [Fact]
    public void JumpscaresRunTheScareOfC()
    {
        // The four copies, one per C from 0 to 3, share one clock, so a single timeline below
        // checks all four scares side by side.
        var s = new[] { Add<Jumpscares>(), Add<Jumpscares>(), Add<Jumpscares>(), Add<Jumpscares>() };
        for (int c = 0; c < 4; c++)
        {
            s[c].C = c;
            Enter(s[c]);
            Assert.False(ColliderOn(s[c]));
        }
        Shown(s[0].Zombie, s[1].Thing, s[2].Spider, s[3].ZombieShadow);
        Assert.True(s[1].Laugh.isPlaying && s[2].NoiceHorrific.isPlaying && s[3].Scare3.isPlaying);
        At(0.99f);
        Assert.False(s[0].FX01.isPlaying);
        At(1.01f);
        Assert.True(s[0].FX01.isPlaying);
        At(2.01f);
        Hidden(s[1].Thing, s[3].ZombieShadow);
        Shown(s[1].Thing2);
        At(2.6f);
        Assert.True(s[1].Laugh2.isPlaying);
        At(3.01f);
        Shown(s[2].ZombieShadow);
        At(4.1f);
        Hidden(s[0].Zombie);
        At(13.1f);
        Hidden(s[2].FlashLight);
        At(13.6f);
        Shown(s[2].FlashLight);
        At(14.6f);
        Assert.True(s[2].Scare.isPlaying);
        Hidden(s[2].ZombieShadow);
        Shown(s[2].FlashLight, s[2].Spider);
        At(15.1f);
        Hidden(s[2].Spider);
    }

    [Fact]
    public void Switch1RunsTheSirenSequence()
    {
        // E at 2.8 is out of reach, so Siren stays hidden. E at 1.8 pulls the lever, and the times
        // below count from that use.
        var s = Add<Switch1>();
        Show(s.myLight1, s.AllLights);
        E(s, 2.8f);
        Hidden(s.Siren);
        E(s, 1.8f);
        Assert.True(Plays(s.Lever, "Lever"));
        Shown(s.myLight2, s.myLight3, s.Siren);
        Hidden(s.myLight1);
        At(0.69f);
        Hidden(s.ZombieScream);
        At(0.71f);
        Assert.True(Plays(s.Door, "SirenDoorClose") && Plays(s.SirenDoor, "SirenDoor"));
        Shown(s.ZombieScream);
        At(4.8f);
        Shown(s.ZombieHitDoor);
        At(19.8f);
        Assert.True(Plays(s.SirenSound.gameObject, "SirenSound"));
        Hidden(s.DeathTrigger);
        At(20.8f);
        Shown(s.DeathTrigger, s.AllLights);
        At(21.8f);
        Hidden(s.AllLights, s.ZombieScream);
        Assert.True(Plays(s.ZombieHitDoor, "SoundFade"));
        At(24.8f);
        Hidden(s.ZombieHitDoor);
    }

    [Fact]
    public void Switch2RunsTheElectricitySequence()
    {
        var s = Add<Switch2>();
        Show(s.Switch1);
        E(s, 2.8f);
        Hidden(s.El);
        E(s, 1.8f);
        Assert.True(Plays(s.Lever, "Lever") && s.ElS1.isPlaying);
        Shown(s.El);
        At(8.49f);
        Hidden(s.ExitLight);
        At(8.51f);
        Assert.True(Plays(s.Flashlight, "FlashLightDie"));
        Shown(s.ExitLight);
        At(10.6f);
        Shown(s.MonsterBehindTheDoor);
        Assert.True(s.ElS2.isPlaying);
        At(15.6f);
        Assert.True(Plays(s.Door, "ButtonDoor"));
        Shown(s.BathLight, s.Switch, s.MonsterBehindTheDoor);
        Hidden(s.El, s.Switch1);
        At(21.6f);
        Hidden(s.MonsterBehindTheDoor);
    }

    [Fact]
    public void DeathShowsTheDeathScreenThenReloadsTheScene()
    {
        // Build index 2 is set first. After 13.3, the active index is still 2 and no active object
        // named Death is found, since the stub LoadScene clears every object.
        SceneManager.LoadScene(2);
        var d = Add<Death>();
        Show(d.cam);
        Enter(d);
        Assert.True(Plays(d.Player, "DeathSwitch"));
        At(0.14f);
        Hidden(d.DeathUI);
        At(0.16f);
        Shown(d.DeathUI, d.DeathCam);
        Hidden(d.cam);
        At(13.3f);
        Hidden(d.DeathUI, d.DeathCam);
        Shown(d.cam);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Null(GameObject.Find("Death"));
    }

    [Fact]
    public void CameraSeesRunsTheScareOfCOnlyInsideTheCameraView()
    {
        SceneManager.LoadScene(2);
        // The camera sits at the origin facing +z. For the copies at (10, 0, 5), the frustum plane
        // with normal forward × tanH − right gives −10 + 5 × 1.03 ≈ −4.9, so they lie outside the
        // view. At (0, 0, 5), every plane gives a positive distance.
        var cam = Obj("Camera").AddComponent<Camera>();
        var s = new[] { Add<CameraSees>(), Add<CameraSees>(), Add<CameraSees>(), Add<CameraSees>() };
        for (int c = 0; c < 4; c++)
        {
            s[c].C = c;
            s[c].cam = cam;
            s[c].target = s[c].gameObject;
            s[c].gameObject.AddComponent<Animator>();
            s[c].transform.position = new Vector3(10, 0, 5);
            Show(s[c].Fire, s[c].Lights, s[c].Chopin);
        }
        // A frame spent outside the view starts nothing. The frame after the copies move inside
        // starts each scare.
        Engine.Frame(0);
        Hidden(s[0].Jumpscare, s[1].HeartBeat);
        foreach (var c in s)
        {
            c.transform.position = new Vector3(0, 0, 5);
        }
        Engine.Frame(0);
        Shown(s[0].Jumpscare, s[1].HeartBeat);
        Assert.True(s[1].GetComponent<Animator>().GetBool("Step"));
        Assert.Equal(4, s[3].C);
        At(0.69f);
        Shown(s[0].gameObject);
        At(0.71f);
        Hidden(s[0].gameObject);
        At(2.6f);
        Hidden(s[1].HeartBeat, s[1].gameObject);
        At(3.1f);
        Hidden(s[2].Fire, s[2].Lights);
        At(3.6f);
        Shown(s[2].Fire, s[2].Lights, s[2].Monstro);
        Hidden(s[2].gameObject);
        // After their flicker ends by 3.6, copy 2's Fire and Lights must stay shown at every tenth
        // of a second up to 7.
        for (float t = 3.7f; t < 7; t += 0.1f)
        {
            At(t);
            Shown(s[2].Fire, s[2].Lights);
        }
        At(27.2f);
        Assert.True(Plays(s[3].Lights, "UIfade") && Plays(s[3].Fire, "UIfade"));
        Shown(s[3].HeartBeat, s[3].Monstro, s[3].Jumpscare);
        At(33.2f);
        Hidden(s[3].HeartBeat, s[3].Monstro);
        Shown(s[3].Laugh);
        Assert.True(Plays(s[3].Chopin, "ChopinFade"));
        At(43.2f);
        Hidden(s[3].Chopin);
        // The index is still 2 at 43.2, but by 45.2 the scare of C 3 has made build index 1
        // active.
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        At(45.2f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void EndGameShowsTheJumpscareInViewAndAClickStartsTheFinale()
    {
        var e = Add<EndGame>();
        e.cam = Obj("Camera").AddComponent<Camera>();
        // EndGame's object starts at z = −5, behind the camera, so the first click leaves
        // Jumpscare hidden and ShoutHim playing. Moved to z = 5, in front, the click starts the
        // finale.
        Show(e.target);
        e.transform.position = new Vector3(0, 0, -5);
        Show(e.Lights, e.cam1);
        e.ShoutHim.Play();
        Press(KeyCode.Mouse0);
        Hidden(e.Jumpscare);
        Assert.True(e.ShoutHim.isPlaying);
        e.transform.position = new Vector3(0, 0, 5);
        Press(KeyCode.Mouse0);
        Shown(e.Jumpscare);
        Assert.False(e.ShoutHim.isPlaying);
        Hidden(e.Lights);
        Assert.True(e.Shout.isPlaying && e.Chopin.isPlaying);
        // About four seconds after that click, the end camera, monster, candles and blood appear,
        // and cam1 and target go.
        At(3.99f);
        Hidden(e.Candles);
        At(4.01f);
        Shown(e.Lights, e.Candles, e.camEnd, e.Monstro, e.Blood);
        Hidden(e.cam1, e.target);
        Press(KeyCode.Mouse0);
        Shown(e.Lights);
    }
}
