/*
 * Tests of ImageButton that build a fresh button scene per case through Button, drive it a frame
 * at a time with Engine.Frame, and read the outcome from the activeSelf of the Up and Down
 * children, the Receiver's call count, the active scene or the logged text. The fields hold the
 * latest button's parts so a test can check them after Button returns, and a second Button call in
 * one test replaces them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ImageButtonTests
{
    /// <summary>
    /// An action of "Fire" lands here, as the tests assert; Fire is private and takes no arguments,
    /// which is the kind of method Component.Call finds by reflection.
    /// </summary>
    private class Receiver : MonoBehaviour
    {
        public int Calls;
        private void Fire() => Calls++;
    }

    private Text label;
    private Image withSprite, inDown;
    private Receiver receiver;

    // At pixel (400, 300), 2 by 1: Up has a label and an image with a sprite, the inactive Down an empty image.
    private ImageButton Button(string action, string text = "Play", Sprite image = null)
    {
        var button = Engine.NewScene();
        // With the 800 by 600 camera of orthographic size 5 there are 60 pixels per world unit, so
        // this 2 by 1 box at world (0, 0) covers pixels 340 to 460 across and 270 to 330 up.
        button.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
        var script = button.AddComponent<ImageButton>();
        var (up, down) = (new GameObject(), new GameObject());
        up.transform.SetParent(button.transform);
        down.transform.SetParent(button.transform);
        (script.Up, script.Down, script.Text, script.Image, script.ActionTaken) = (up.transform, down.transform, text, image, action);
        (label, withSprite, inDown) = (up.AddComponent<Text>(), up.AddComponent<Image>(), down.AddComponent<Image>());
        withSprite.sprite = new Sprite();
        down.SetActive(false);
        receiver = button.AddComponent<Receiver>();
        // Start is sent by hand after the children are set up, since the stub's AddComponent only
        // calls Awake.
        Engine.Send(script, "Start");
        return script;
    }

    private static (bool, bool) UpDown(ImageButton button) => (button.Up.gameObject.activeSelf, button.Down.gameObject.activeSelf);

    [Fact]
    public void StartFillsOrHidesTheChildrenAndShowsUp()
    {
        var sprite = new Sprite();
        var button = Button("", "Play", sprite);
        Assert.Equal(("Play", sprite), (label.text, inDown.sprite));
        // The given sprite goes into Down's empty image, while Up's image keeps the sprite it
        // already had.
        Assert.NotSame(sprite, withSprite.sprite);
        Assert.Equal((true, false), UpDown(button));
        // With no text and no sprite, the label and Down's image are disabled, but Up's image,
        // which has its own sprite, stays enabled.
        Button("", "", null);
        Assert.Equal((false, false, true), (label.enabled, inDown.enabled, withSprite.enabled));
    }

    [Fact]
    public void ClickShowsDownThenTakesTheAction()
    {
        var button = Button("Fire");
        Engine.Frame(button, 400, 300, down: true);
        Assert.Equal((false, true), UpDown(button));
        // (420, 310) is still inside the 340 to 460 by 270 to 330 area, so the release takes the
        // action and Up shows again.
        Engine.Frame(button, 420, 310, up: true);
        Assert.Equal((1, (true, false)), (receiver.Calls, UpDown(button)));
        Application.scenesInBuild.Add("Level1");
        // The spaces are trimmed, as the loaded scene's name shows; Level1 is in scenesInBuild so
        // that the stub will load it.
        button.ActionTaken = " Level1 ";
        Engine.Frame(button, 400, 300, down: true);
        Engine.Frame(button, 400, 300, up: true);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        button.ActionTaken = "";
        Engine.Frame(button, 400, 300, down: true);
        Assert.Contains("No action to take has been set on the button", Engine.Frame(button, 400, 300, up: true));
    }

    [Fact]
    public void ReleaseWithoutAPressOrUnderAnotherColliderTakesNoAction()
    {
        var button = Button("Fire");
        // (400, 400) lies above the button's top edge at pixel 330, so this press misses and the
        // release after it has nothing to finish.
        Engine.Frame(button, 400, 400, down: true);
        Engine.Frame(button, 400, 300, up: true);
        Engine.Frame(button, 400, 300, down: true);
        // Added last, this 1 by 1 collider at (0, 0) is the one the stub's Raycast returns, so it
        // covers the button.
        new GameObject().AddComponent<BoxCollider2D>();
        Engine.Frame(button, 400, 300, up: true);
        Assert.Equal((0, (true, false)), (receiver.Calls, UpDown(button)));
    }

    [Fact]
    public void OnlyTheFingerThatPressedReleasesAndOnlyOverTheButtonActs()
    {
        var button = Button("Fire");
        // The mouse stays at pixel (0, 0), off the button, so only the touch can act; y 300 is the
        // button's middle row.
        void Finger(int id, float x, TouchPhase phase) => Engine.Frame(button, 0, 0, touches: new Touch(id, new Vector2(x, 300), phase));
        Finger(3, 400, TouchPhase.Began);
        // Finger 4 never pressed, so its release leaves the button down.
        Finger(4, 400, TouchPhase.Ended);
        Assert.Equal((0, (false, true)), (receiver.Calls, UpDown(button)));
        // Pixel 700 is past the right edge at 460: Up shows again but no action is taken.
        Finger(3, 700, TouchPhase.Ended);
        Assert.Equal((0, (true, false)), (receiver.Calls, UpDown(button)));
        Finger(3, 400, TouchPhase.Began);
        Finger(3, 400, TouchPhase.Ended);
        Assert.Equal((1, (true, false)), (receiver.Calls, UpDown(button)));
    }
}
