/*
 * Covers the player-side scripts: a raycast that publishes the distance to what the player looks
 * at, the F flashlight toggle, the Q item cycle, the main menu, and the P pause menu. The pause
 * test also checks how pausing interacts with a timed light trigger and with an open note. Each
 * test drives frames and keys through the Scene helpers, then checks active flags, cursor state,
 * time scale and audio pause.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class PlayerTests : Scene
{
    [Fact]
    public void PlayersCastingPublishesTheDistanceToTheFirstEnabledBoxAndKeepsItOnAMiss()
    {
        var caster = Obj("Player").AddComponent<PlayersCasting>();
        // A 90 degree turn about Y points forward along +X, toward Near at x=2 and Far at x=5.
        // Behind's box is centred at x=-3, so it is never in the path.
        caster.transform.Rotate(0, 90, 0);
        var near = Obj("Near");
        near.transform.position = new Vector3(2, 0, 0);
        var nearBox = near.AddComponent<BoxCollider>();
        var far = Obj("Far");
        far.transform.position = new Vector3(5, 0.3f, 0);
        far.AddComponent<BoxCollider>();
        Obj("Behind").AddComponent<BoxCollider>().center = new Vector3(-3, 0, 0);

        Engine.Frame(0);
        // Near's unit box spans x from 1.5 to 2.5, so the hit lies 1.5 from the origin, both on
        // the instance and in the static field.
        Assert.Equal(1.5f, caster.ToTarget, 3);
        Assert.Equal(1.5f, PlayersCasting.DistanceFromTarget, 3);
        // The cast skips a disabled collider and reaches Far's front face at 4.5. Far's 0.3 raise
        // still leaves the ray inside its half-height of 0.5.
        nearBox.enabled = false;
        Engine.Frame(0);
        Assert.Equal(4.5f, PlayersCasting.DistanceFromTarget, 3);
        // With nothing left to hit, the last distance of 4.5 is kept, not reset.
        far.SetActive(false);
        Engine.Frame(0);
        Assert.Equal(4.5f, caster.ToTarget, 3);
    }

    [Fact]
    public void FlashlightTogglesWithFOnlyWhileFlashLightIsActive()
    {
        var f = Add<Flashlight>();
        // FlashLight is still inactive from Add, so F must do nothing, not even play the click.
        Press(KeyCode.F);
        Assert.False(f.FlashLigthClick.isPlaying);
        Hidden(f.Light);

        Show(f.FlashLight);
        Press(KeyCode.F);
        Assert.True(f.FlashLigthClick.isPlaying);
        Shown(f.Light, f.FlashlightImageOn);
        Hidden(f.FlashlightImageOff);
        Press(KeyCode.F);
        Shown(f.FlashlightImageOff);
        Hidden(f.Light, f.FlashlightImageOn);
    }

    [Fact]
    public void PlayerChangeItemCyclesCutterFlashlightEmptyHandsWithQ()
    {
        var p = Add<PlayerChangeItem>();
        Show(p.Cutter, p.Light, p.CutterImage);
        Press(KeyCode.Q);
        Shown(p.FlashLight, p.FlashlightImageOff);
        Hidden(p.Cutter, p.Light, p.CutterImage);
        Press(KeyCode.Q);
        Hidden(p.Cutter, p.FlashLight, p.FlashlightImageOff, p.FlashlightImageOn, p.CutterImage);
        Press(KeyCode.Q);
        Shown(p.Cutter, p.CutterImage);

        // A disabled MonoBehaviour gets no Update, so Q no longer changes the items.
        p.enabled = false;
        Press(KeyCode.Q);
        Shown(p.Cutter);
    }

    [Fact]
    public void MainMenuFreesTheCursorSwapsPanelsLoadsTheNextSceneAndQuits()
    {
        var m = Add<MainMenu>();
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        // One frame is enough for the menu to free a cursor that was hidden and locked.
        Engine.Frame(0);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);

        Show(m.MainMenuP);
        m.Control();
        Shown(m.Controls);
        Hidden(m.MainMenuP);
        m.Control();
        Shown(m.MainMenuP);
        Hidden(m.Controls);

        m.PlayGame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        m.Quit();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void PauseMenuPausesAndResumesWithP()
    {
        var menu = Add<PauseMenu>();
        var controller = menu.player.AddComponent<FirstPersonController>();
        var lights = Add<Trigger102>();
        Show(lights.lights);
        // Entering the trigger starts the delay after which the lights go off.
        Enter(lights);

        Press(KeyCode.P);
        Assert.True(PauseMenu.GameIsPause);
        Shown(menu.pauseMenuUI);
        Assert.False(controller.enabled);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        // A ten-second frame during the pause leaves the lights on, so the delay does not advance
        // while time is stopped.
        Engine.Frame(10);
        Engine.Frame(0);
        Shown(lights.lights);

        Press(KeyCode.P);
        Assert.False(PauseMenu.GameIsPause);
        Hidden(menu.pauseMenuUI);
        Assert.True(controller.enabled);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        // After resuming, the lights are off by 7.01 seconds of game time.
        At(7.01f);
        Hidden(lights.lights);

        var note = Add<Papers>();
        note.player = menu.player;
        // While a note is open, unpausing must not give movement back; only Escape, which closes
        // the note, turns the controller on again.
        E(note, 1.5f);
        Press(KeyCode.P);
        Press(KeyCode.P);
        Assert.False(controller.enabled);
        Press(KeyCode.Escape);
        Assert.True(controller.enabled);

        menu.QUIT();
        Assert.False(Application.isPlaying);
    }
}
