/*
 * Exercises the puzzle scripts: a keypad code, a three-wheel combination lock, interactions that
 * need a fuse, light or cutter first, timed animations and colliders, and notes whose C value
 * picks a scripted event. Add builds every script with hidden placeholder objects, so each test
 * shows only the prerequisites it needs. E is pressed at an out-of-range and then an in-range
 * distance, and At advances game time to catch delayed steps. Animations are checked by clip name
 * on the Animation that Obj adds to every object.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class PuzzleTests : Scene
{
    [Fact]
    public void ControlPanelOpensTheKeypadAndTheRightCodeOpensTheDoor()
    {
        var panel = Add<ControlPanel>();
        var controller = panel.player.AddComponent<FirstPersonController>();
        var pad = Add<ControlPanelKeypad>();
        // The keypad and the panel must share UI and player, as the scene wires them, so that
        // closing done by one is seen by the other.
        pad.UI = panel.UI;
        pad.player = panel.player;
        Show(pad.Locked, pad.Trigger);
        // Ans is private, so reflection reads the text the keypad shows.
        var ans = (Text)typeof(ControlPanelKeypad).GetField("Ans", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pad);
        E(panel, 1.8f);
        Shown(panel.UI);
        Assert.False(controller.enabled);
        Assert.True(Cursor.visible);

        foreach (var digit in new[] { 1, 2, 3, 4, 5, 6 })
        {
            pad.Number(digit);
        }
        Assert.Equal("123456", ans.text);
        Assert.True(pad.buttonclick.isPlaying);
        // A seventh digit clears the entry, and nothing is appended.
        pad.Number(7);
        Assert.Equal("", ans.text);
        pad.Number(0);
        pad.Number(7);
        // Escape closes the panel and returns control, but keeps the digits typed so far.
        Press(KeyCode.Escape);
        Hidden(panel.UI);
        Assert.True(controller.enabled);
        Assert.Equal("07", ans.text);

        E(panel, 1.8f);
        // After reopening, these digits play the door animation and both sounds, swap the locked
        // sign for the open one, and lock the cursor again.
        foreach (var digit in new[] { 0, 3, 0, 1 })
        {
            pad.Number(digit);
        }
        Assert.True(Plays(pad.Door, "ControlPanel") && pad.Positive.isPlaying && pad.SlideDoor.isPlaying);
        Hidden(panel.UI, pad.Locked, pad.Trigger);
        Shown(pad.Open);
        Assert.True(controller.enabled);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void OpenBox1ShowsTheCloseUpAndComeBackReturnsWithEscape()
    {
        var o = Add<OpenBox1>();
        var back = Add<ComeBack>();
        // ComeBack gets OpenBox1's objects, so that Escape undoes exactly what opening the box
        // changed.
        back.player = o.PlayerView;
        back.OpenBoxView = o.OpenBox;
        back.Trigger = o.Trigger;
        Show(o.PlayerView, o.Trigger);
        E(o, 2.8f);
        Hidden(o.OpenBox);
        E(o, 1.8f);
        Hidden(o.PlayerView, o.Trigger);
        Shown(o.OpenBox);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Press(KeyCode.Escape);
        Shown(o.PlayerView, o.Trigger);
        Hidden(o.OpenBox);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void RotateTurnsAWheelADigitAndLockControlOpensOnNineZeroTwo()
    {
        var l = Add<LockControl>();
        Show(l.OpenBoxView);
        var wheels = new[] { Add<Rotate>("Wheel1"), Add<Rotate>("Wheel2"), Add<Rotate>("Wheel3") };
        // One frame runs before any click, so each script has had its first update.
        Engine.Frame(0);
        void Click(int wheel, int times)
        {
            for (int i = 0; i < times; i++)
            {
                // Each click is sent as Unity sends it, followed by 0.3 seconds of game time.
                wheels[wheel].gameObject.SendMessage("OnMouseDown");
                At(Time.time + 0.3f);
            }
        }
        Click(0, 1);
        // One click turns the wheel by 36 degrees, a tenth of a turn, so right becomes (cos 36,
        // -sin 36) = (0.809, -0.588).
        Assert.Equal(0.809f, wheels[0].transform.right.x, 3);
        Assert.Equal(-0.588f, wheels[0].transform.right.y, 3);
        Click(2, 2);
        Click(1, 9);
        // With the first wheel still at one click, the combination is not yet complete.
        Hidden(l.Card);
        // Nine more clicks bring the first wheel to ten clicks, a full turn, and this completes
        // the code.
        Click(0, 9);
        Assert.True(Plays(l.Box, "OpenBoxLast") && l.CabinetOpenSound.isPlaying);
        Shown(l.Card, l.player);
        Hidden(l.OpenBoxView);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void PutFusesNeedsBothFusesThenStartsTheMusic()
    {
        var p = Add<PutFuses>();
        // Started here so the test can see the fuse box stop it.
        p.PreAmbience.Play();
        E(p, 1.5f);
        // Without fuses, E only plays the hint fade and leaves the collider on.
        Assert.True(Plays(p.UI, "UIfade") && ColliderOn(p));
        Show(p.HaveFuse1, p.HaveFuse2);
        E(p, 2.5f);
        // 2.5 is out of range, even with both fuses shown.
        Hidden(p.Numbers);
        E(p, 1.5f);
        Shown(p.Numbers);
        Assert.True(Plays(p.Light, "PinkLight") && p.Chopin.isPlaying && !p.PreAmbience.isPlaying);
        Assert.False(ColliderOn(p));
    }

    [Fact]
    public void MoveChairNeedsTheLightAndPlaysTheChairOfC()
    {
        // The first chair keeps the default C. The others get C 1 and C 2 and play ChairMove2 and
        // ChairMove3.
        var chairs = new[] { Add<MoveChair>(), Add<MoveChair>(), Add<MoveChair>() };
        E(chairs[0], 1.8f);
        // Without Light, E gives only the hint, and the chair stays usable.
        Assert.True(Plays(chairs[0].UI, "UIfade") && ColliderOn(chairs[0]));
        Show(chairs[0].Light);
        E(chairs[0], 2.8f);
        Assert.True(ColliderOn(chairs[0]));
        E(chairs[0], 1.8f);
        Assert.True(Plays(chairs[0].Chair, "ChairMove"));
        // With the default C, the fuse appears one second after the chair moves.
        At(0.99f);
        Hidden(chairs[0].Fuse);
        At(1.01f);
        Shown(chairs[0].Fuse);
        for (int c = 1; c < 3; c++)
        {
            chairs[c].C = c;
            Show(chairs[c].Light);
            E(chairs[c], 1.8f);
            Assert.True(Plays(chairs[c].Chair, "ChairMove" + (c + 1)));
            // The other chairs disable their collider at once, and their fuse is still hidden
            // right after the move.
            Assert.False(ColliderOn(chairs[c]));
            Hidden(chairs[c].Fuse);
        }
    }

    [Fact]
    public void OpenLightsTogglesForCOneAndHintsOtherwise()
    {
        var o = Add<OpenLights>();
        // With the default C, using the light only plays the hint fade.
        E(o, 1.8f);
        Assert.True(Plays(o.UI, "UIfade"));
        o.C = 1;
        E(o, 2.8f);
        Assert.False(o.IsOpen);
        E(o, 1.8f);
        Assert.True(Plays(o.Light, "OpenLight"));
        // A second use in range closes the light again, so the script keeps an open state that
        // each use flips.
        E(o, 1.8f);
        Assert.True(Plays(o.Light, "CloseLight"));
    }

    [Fact]
    public void BedTriggerMovesTheBedInTwoStages()
    {
        var b = Add<BedTrigger>();
        E(b, 2);
        Assert.False(b.Slide1.isPlaying);
        E(b, 1);
        Assert.True(Plays(b.Bed, "BedMove") && b.Slide1.isPlaying);
        // After the first move, the collider stays off until about 2.2 seconds, which blocks the
        // second stage until then.
        At(2.19f);
        Assert.False(ColliderOn(b));
        At(2.21f);
        Assert.True(ColliderOn(b));
        E(b, 1);
        Assert.True(Plays(b.Bed, "BedMove2") && b.Slide2.isPlaying);
        Shown(b.Keytrigger);
    }

    [Fact]
    public void OpenBoxNeedsTheCutterThenShowsTheFuseAndLaterTheCollider()
    {
        var o = Add<OpenBox>();
        // Without ChainCutter, E only plays the hint.
        E(o, 1);
        Assert.True(Plays(o.UI, "UIfade"));
        Show(o.ChainCutter);
        E(o, 2);
        Hidden(o.Fuse);
        E(o, 1);
        Shown(o.Fuse, o.BathZombieTrigger);
        Assert.True(Plays(o.Box, "BoxOpen"));
        // The Collider object appears about 1.5 seconds after the box opens.
        At(1.49f);
        Hidden(o.Collider);
        At(1.51f);
        Shown(o.Collider);
    }

    [Fact]
    public void OpenDrawOpensTheDrawerAndShowsThePaper()
    {
        var o = Add<OpenDraw>();
        E(o, 2);
        Hidden(o.PickUpPaper);
        E(o, 1);
        Assert.True(Plays(o.Draw, "OpenDraw") && o.OpenDrawer.isPlaying);
        Shown(o.PickUpPaper);
    }

    [Fact]
    public void MovePaintingMovesThePaintingAndShowsTheGun()
    {
        var m = Add<MovePainting>();
        E(m, 2);
        Hidden(m.Gun);
        E(m, 1);
        Assert.True(Plays(m.Painting, "MovePainting") && m.PaintingMove.isPlaying);
        Shown(m.Gun);
    }

    [Fact]
    public void RadioPausesChopinThenTurnsItBackOn()
    {
        var r = Add<Radio>();
        r.Chopin.Play();
        E(r, 2);
        Assert.True(r.Chopin.isPlaying);
        // The first use in range stops Chopin, leaves Open false, and turns the collider off until
        // 2 seconds.
        E(r, 1);
        Assert.False(r.Chopin.isPlaying || r.Open || ColliderOn(r));
        At(2.01f);
        Assert.True(ColliderOn(r));
        // The second use plays RadioOp and sets Open. Chopin resumes between 3.29 and 3.33
        // seconds, about 1.3 seconds after this use, and RadioOp has stopped by then.
        E(r, 1);
        Assert.True(r.RadioOp.isPlaying && r.Open);
        At(3.29f);
        Assert.False(r.Chopin.isPlaying);
        At(3.33f);
        Assert.True(r.Chopin.isPlaying);
        Assert.False(r.RadioOp.isPlaying);
    }

    [Fact]
    public void PapersShowTheNoteWithTheEventOfCAndEscapeClosesIt()
    {
        var notes = new[] { Add<Papers>(), Add<Papers>(), Add<Papers>(), Add<Papers>() };
        var controller = Obj("Player").AddComponent<FirstPersonController>();
        var radio = Add<Radio>();
        radio.Chopin.Play();
        // All notes share one controller and one radio, so their effects on each other can be
        // checked.
        foreach (var p in notes)
        {
            p.player = controller.gameObject;
            p.OpenRadio = radio;
            p.Chopin = radio.Chopin;
            Show(p.Paper, p.Trigger);
        }
        // C 5 shows the objects checked below and keeps the trigger shown.
        notes[0].C = 5;
        E(notes[0], 2.5f);
        Hidden(notes[0].PaperUI);
        E(notes[0], 1.5f);
        Shown(notes[0].PaperUI, notes[0].Words);
        Assert.False(controller.enabled);
        Shown(notes[0].Box, notes[0].Monstro, notes[0].FoldingChair1, notes[0].FoldingChair2, notes[0].FoldingChair3, notes[0].JumpscareZombieShadow, notes[0].Trigger);
        Press(KeyCode.Escape);
        // Escape hides the note and the paper, returns control, and turns off the note's collider.
        Hidden(notes[0].PaperUI, notes[0].Words, notes[0].Paper);
        Assert.True(controller.enabled);
        Assert.False(ColliderOn(notes[0]));

        notes[1].C = 6;
        // When the radio is closed, a C 6 note plays RadioClose and leaves Chopin playing. When it
        // is open, the note also stops Chopin, shows the painting and hides its trigger.
        radio.Open = false;
        E(notes[1], 1.5f);
        Assert.True(radio.Chopin.isPlaying && notes[1].RadioClose.isPlaying);
        notes[2].C = 6;
        radio.Open = true;
        E(notes[2], 1.5f);
        Assert.True(notes[2].RadioClose.isPlaying);
        Assert.False(radio.Chopin.isPlaying);
        Shown(notes[2].Painting);
        Hidden(notes[2].Trigger);
        // C 3 plays the wheelchair noise.
        notes[3].C = 3;
        E(notes[3], 1.5f);
        Assert.True(notes[3].NoiceWheelchair.isPlaying);
    }
}
