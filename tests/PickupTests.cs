/*
 * Checks that each pickup script leaves its item alone when E is pressed at the farther distance,
 * and takes it at the nearer one by hiding the world object and showing the held object or icon.
 * Add creates every GameObject field inactive, so each test first shows what should start visible.
 * Some pickups add side effects, such as turning the item switcher on or off, or a timed sequence
 * that At steps through.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Scene
{
    [Fact]
    public void Key1TakesTheKeyWithEInRange()
    {
        var k = Add<Key1>();
        // Without this the later Hidden check would pass even if the pickup did nothing.
        Show(k.Key);
        // At 2 the key stays and at 1 it is taken, so the range ends somewhere in between.
        E(k, 2);
        Shown(k.Key);
        E(k, 1);
        Hidden(k.Key);
        Shown(k.HaveKey);
        Assert.True(k.Whispers.isPlaying);
        // This is the BoxCollider that Add puts on the script's object.
        Assert.False(ColliderOn(k));
    }

    [Fact]
    public void PickUpCardTakesTheCardWithEInRange()
    {
        var c = Add<PickUpCard>();
        Show(c.Card);
        E(c, 2);
        Shown(c.Card);
        E(c, 1);
        Hidden(c.Card);
        Shown(c.HaveCard);
    }

    [Fact]
    public void PickUpCutterSwapsTheFlashlightForTheCutterAndEnablesTheItemSwitcher()
    {
        var switcher = Obj("FPSController").AddComponent<PlayerChangeItem>();
        // Disabled first, so the last assertion proves that the pickup turns it on.
        switcher.enabled = false;
        var c = Add<PickUpCutter>();
        Show(c.FCutter, c.FlashLight, c.FlashLightOn, c.FlashLightOff);
        E(c, 2.8f);
        Hidden(c.RCutter);
        E(c, 1.8f);
        Shown(c.RCutter, c.Switch);
        Hidden(c.FCutter, c.FlashLight, c.FlashLightOn, c.FlashLightOff);
        Assert.True(switcher.enabled);
    }

    [Fact]
    public void PickUpFlashlightTakesTheFlashlightWithEInRange()
    {
        var f = Add<PickUpFlashlight>();
        Show(f.FFlashlight);
        E(f, 2);
        Hidden(f.RFlashlight);
        E(f, 1);
        Shown(f.RFlashlight, f.FlashlightImage);
        Hidden(f.FFlashlight);
    }

    [Fact]
    public void PickUpFuseMarksFuseOneForCOneAndFuseTwoOtherwise()
    {
        var first = Add<PickUpFuse>();
        // C picks the icon: 1 shows HaveFuse1, and any other value shows HaveFuse2.
        first.C = 1;
        var second = Add<PickUpFuse>();
        second.C = 2;
        Show(first.Fuse);
        E(first, 3);
        Shown(first.Fuse);
        E(first, 2);
        Hidden(first.Fuse, first.HaveFuse2);
        Shown(first.HaveFuse1);
        E(second, 2);
        Hidden(second.HaveFuse1);
        Shown(second.HaveFuse2);
    }

    [Fact]
    public void PickUpGunTakesTheItemsThenTheLightsGoAndTheGunAndMonsterShow()
    {
        var switcher = Obj("FPSController").AddComponent<PlayerChangeItem>();
        var g = Add<PickUpGun>();
        Show(g.FlashLight, g.ChainCutter, g.Lights, g.FGun);
        E(g, 2);
        Shown(g.FlashLight);
        E(g, 1);
        Hidden(g.FlashLight, g.ChainCutter);
        // The switcher was added enabled, so this shows that the gun pickup disables it.
        Assert.False(switcher.enabled);
        Assert.True(g.Wind.isPlaying);
        // At can land up to a frame late, so each timed step is checked just before and just after
        // its time.
        At(0.99f);
        Shown(g.Lights);
        At(1.01f);
        Hidden(g.Lights, g.RGun);
        At(3.1f);
        Shown(g.RGun, g.Fireplace, g.Monstro);
        Hidden(g.FGun);
    }
}
