// Does the engine's part: one scene, then a frame for each line of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds a test scene with a button, an arrow and a sprite strip, sends Start to their scripts,
// and then runs one frame for each line read from standard input. Each line can set the mouse, a
// touch or the camera for that frame. Every script then gets Update, and the program prints the
// button state, the active scene, the arrow's angle and the strip's positions.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Application.scenesInBuild.Add("Level1");
Camera.main = new GameObject().AddComponent<Camera>();

var button = new GameObject();
button.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
var imageButton = button.AddComponent<ImageButton>();
(imageButton.Up, imageButton.Down, imageButton.Text, imageButton.ActionTaken) = (Child(button), Child(button), "Play", args.FirstOrDefault() ?? "");
imageButton.Up.gameObject.AddComponent<Text>();
imageButton.Up.gameObject.AddComponent<Image>();
// This gives the button a receiver for a Quit message.
button.AddComponent<QuitAction>();

var arrow = new GameObject().AddComponent<LookAtCursor>();
arrow.transform.localPosition = new Vector3(-4, 0);

var strip = new GameObject();
var sprites = new[] { Child(strip), Child(strip), Child(strip) };
var cycle = strip.AddComponent<SpriteCycle>();
strip.AddComponent<SpriteCycleParallax>().factor = new Vector2(0.5f, 0.5f);

Component[] scripts = { imageButton, arrow, cycle };
// Start goes to each script once before the first frame, in array order, and Update later keeps
// that same order.
Array.ForEach(scripts, script => script.SendMessage("Start"));

for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A missing word throws IndexOutOfRangeException and a non-number throws FormatException; for
    // example, "mouse 3" stops the program.
    float Number(int index) => float.Parse(words[index]);
    (Time.deltaTime, Input.mouseDown, Input.mouseUp, Input.touches) = (1 / 60f, words.ElementAtOrDefault(3) == "down", words.ElementAtOrDefault(3) == "up", new Touch[0]);
    switch (words.FirstOrDefault())
    {
        case "mouse":
            Input.mousePosition = new Vector3(Number(1), Number(2));
            break;
        case "touch":
            // For example, "touch 0 1.5 2 began" gives finger 0 at (1.5, 2), and the phase is
            // matched ignoring case.
            Input.touches = new[] { new Touch(int.Parse(words[1]), new Vector2(Number(2), Number(3)), Enum.Parse<TouchPhase>(words[4], true)) };
            break;
        case "camera":
            Camera.main.transform.localPosition = new Vector3(Number(1), Number(2));
            break;
    }
    Array.ForEach(scripts, script => script.SendMessage("Update"));
    if (words.FirstOrDefault() == "select")
    {
        // This runs after Update, so it sees the arrow's state for this frame.
        arrow.SendMessage("OnDrawGizmosSelected");
    }
    Console.WriteLine($"button {(imageButton.Down.gameObject.activeSelf ? "down" : "up")} scene {SceneManager.GetActiveScene().name ?? "-"} arrow "
        + $"{arrow.transform.rotation.eulerAngles.z:0.0} strip {cycle.position:0.00} x {string.Join(" ", sprites.Select(sprite => $"{sprite.localPosition.x:0.00}"))} y {strip.transform.localPosition.y:0.00}");
}

// Creates an empty object under parent and returns its transform.
static Transform Child(GameObject parent)
{
    var child = new GameObject().transform;
    child.SetParent(parent.transform);
    return child;
}

/// <summary>Receives the button's message action Quit.</summary>
class QuitAction : MonoBehaviour
{
    private void Quit() => Debug.Log("Quit");
}
