/*
 * Door tests take each door script from locked to open. Add builds a script with its fields, E
 * uses it from a given distance, and At moves game time forward. Show switches objects on
 * beforehand, while Shown and Hidden check them. Each test first tries the door with a condition
 * unmet, then meets it and checks the clip, the sound and that the collider turns off.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Scene
{
    [Fact]
    public void DoorOpenStaysLockedWithoutTheKeyAndOpensWithIt()
    {
        var d = Add<DoorOpen>();
        // The Key object starts inactive, so this first use finds the door locked.
        E(d, 1.5f);
        Assert.True(Plays(d.TheDoor, "DoorLocked") && Plays(d.UI, "UIfade") && d.DoorLockedSound.isPlaying);
        Show(d.Key);
        // 2.5 is out of reach even with the key, while 1.5 below opens the door, so the reach lies
        // between the two.
        E(d, 2.5f);
        Assert.True(ColliderOn(d));
        Hidden(d.extraCross);
        E(d, 1.5f);
        Assert.True(Plays(d.TheDoor, "DoorOpen") && d.DoorOpenSound.isPlaying);
        Assert.False(ColliderOn(d));
    }

    [Fact]
    public void CutChainNeedsTheCutterAndDoorLockedOpensOnlyAfterTheCut()
    {
        var cut = Add<CutChain>("Cut");
        var door = Add<DoorLocked>();
        E(door, 1.5f);
        Assert.True(Plays(door.TheDoor, "DoorLocked90") && door.DoorLockedSound.isPlaying);
        E(cut, 1.5f);
        Assert.True(Plays(cut.UI, "UIfade"));
        Show(cut.ChainCutter);
        E(cut, 2.5f);
        Assert.False(cut.ChainCut);
        E(cut, 1.5f);
        Assert.True(Plays(cut.Chain, "ChainCut") && cut.ChainCut);
        E(door, 1.5f);
        Assert.True(Plays(door.TheDoor, "DoorOpen90") && door.DoorOpenSound.isPlaying);
        Assert.False(ColliderOn(door));
    }

    [Fact]
    public void DoorWithChainCutsThenOpensTwoSecondsLater()
    {
        var d = Add<DoorWithChain>();
        Show(d.extraCross);
        E(d, 2.5f);
        Assert.True(ColliderOn(d));
        Hidden(d.extraCross);
        E(d, 1.5f);
        Assert.True(Plays(d.Door, "ChainCut"));
        // 1.99 and 2.01 bracket the two-second wait between the chain clip and the door clip.
        At(1.99f);
        Assert.True(Plays(d.Door, "ChainCut"));
        At(2.01f);
        Assert.True(Plays(d.Door, "DoorOpen90"));
    }

    [Fact]
    public void LastDoorOpenOpensWithEInRange()
    {
        var d = Add<LastDoorOpen>();
        E(d, 2.5f);
        Assert.False(d.DoorOpen.isPlaying);
        E(d, 1.5f);
        Assert.True(Plays(d.Door, "OpenLastDoor") && d.DoorOpen.isPlaying);
        Assert.False(ColliderOn(d));
    }

    [Fact]
    public void AlwaysLockedSetsUpOnFirstUseAndOpensOnlyWithCThreeAndTheKey()
    {
        var a = Add<AlwaysLocked>();
        Show(a.WheelChairPR);
        E(a, 2.5f);
        // The out-of-reach use leaves C at 0, and the next use sets it to 1. With HaveKey shown,
        // the door still opens only once C is set to 3.
        Assert.Equal(0, a.C);
        E(a, 1.5f);
        Hidden(a.WheelChairPR);
        Shown(a.WheelChairAf, a.Paper, a.Trigger200);
        Assert.Equal(1, a.C);
        Assert.True(Plays(a.TheDoor, "DoorLocked90") && a.DoorLockedSound.isPlaying && Plays(a.UI, "UIfade"));
        At(0.99f);
        Assert.False(a.MetalBars.isPlaying);
        At(1.01f);
        Assert.True(a.MetalBars.isPlaying);

        Show(a.HaveKey);
        E(a, 1.5f);
        Assert.True(ColliderOn(a));
        a.C = 3;
        E(a, 1.5f);
        Assert.True(Plays(a.TheDoor, "DoorOpen90") && a.DoorOpen.isPlaying);
        Assert.False(ColliderOn(a));
    }

    [Fact]
    public void UseCardNeedsTheCardThenOpensTheDoorAfterTheCardPlays()
    {
        var u = Add<UseCard>();
        E(u, 1);
        Hidden(u.Card1);
        Show(u.HaveCard);
        E(u, 2);
        Hidden(u.Card1);
        E(u, 1);
        Shown(u.Card1);
        Assert.True(Plays(u.Card, "CardUse"));
        // The positive sound and the door follow 2.3 seconds after the card use.
        At(2.29f);
        Assert.False(u.PositiveSound.isPlaying);
        At(2.31f);
        Assert.True(u.PositiveSound.isPlaying && Plays(u.Door, "OpenDoorLast") && u.DoorOpen.isPlaying);
        Shown(u.Trigger);
    }
}
