/*
 * Tests of LookAtCursor, of SpriteCycle together with SpriteCycleParallax, and of interface and
 * enum declarations that other code implements or stores, using a fresh Engine scene where one is
 * needed.
 */
using System.Linq;
using MoreMountains.CorgiEngine;
using MoreMountains.InventoryEngine;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

public class LookAtCursorTests
{
    [Fact]
    public void TurnsToTheCursorAndDrawsAGreenLineToItOnlyWithAMainCamera()
    {
        var arrow = Engine.NewScene().AddComponent<LookAtCursor>();
        arrow.Speed = 60;
        // Pixel (400, 500) is 200 pixels, or 3.33 world units, straight above the arrow at world
        // (0, 0), so the angle is 90 degrees.
        Engine.Frame(arrow, 400, 500);
        Assert.Equal(90, arrow.transform.rotation.eulerAngles.z, 3);
        Assert.Matches("x = 0, y = 3.33.*Color { r = 0, g = 1, b = 0, a = 1 }", Engine.Send(arrow, "OnDrawGizmosSelected"));
        Camera.main = null;
        // With no main camera, the cursor moving below the arrow does not change the angle.
        Engine.Frame(arrow, 400, 100);
        Assert.Equal(90, arrow.transform.rotation.eulerAngles.z, 3);
        Assert.Empty(Engine.Send(arrow, "OnDrawGizmosSelected"));
    }
}

public class SpriteCycleTests
{
    [Fact]
    public void StripFollowsTheCameraAndWrapsItsSprites()
    {
        var strip = Engine.NewScene();
        for (int i = 0; i < 3; i++)
        {
            new GameObject().transform.SetParent(strip.transform);
        }
        var cycle = strip.AddComponent<SpriteCycle>();
        strip.AddComponent<SpriteCycleParallax>().factor = new Vector2(0.5f, 0.25f);
        Camera.main.transform.localPosition = new Vector3(4, 8);
        Engine.Send(cycle, "Start");
        Engine.Frame(cycle, 0, 0);
        Engine.Frame(cycle, 0, 0);
        // The asserted 2 and 2 are the camera's x of 4 and y of 8 scaled by the factor's 0.5 and
        // 0.25.
        Assert.Equal((2, 2), (cycle.position, strip.transform.localPosition.y));
        // With position 2, tile width 1 and three children (length 3), Repeat maps 0 - 2 to 1, 1 -
        // 2 to 2 and 2 - 2 to 0.
        Assert.Equal(new[] { 1f, 2f, 0f }, strip.transform.Cast<Transform>().Select(child => child.localPosition.x));
    }
}

public class TypeDeclarationTests
{
    private class Listener : MMEventListener<MMInventoryEventType>, Respawnable
    {
        public object Received;
        public void OnMMEvent(MMInventoryEventType eventType) => Received = eventType;
        public void OnPlayerRespawn(CheckPoint checkpoint, Character player) { }
    }

    [Fact]
    public void CallersImplementAndUseTheDeclarations()
    {
        var listener = new Listener();
        ((MMEventListener<MMInventoryEventType>)(MMEventListenerBase)listener).OnMMEvent(MMInventoryEventType.ItemEquipped);
        Assert.Equal(MMInventoryEventType.ItemEquipped, listener.Received);
        // Grid information is serialized by value, so the stored order must hold.
        Assert.Equal(5, (int)GridInformationType.Color);
    }
}
