/**
 *  Button made of down and up transforms, text and an optional image
 */
 
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hit compares the raycast result with this object's own collider, so a press counts only on that
/// collider.
/// </summary>
[RequireComponent(typeof(Collider2D))]
public class ImageButton : MonoBehaviour
{
	public Transform Up;
	public Transform Down;
	public string Text;
	public Sprite Image;
    public string ActionTaken;


    private Collider2D _collider;
    /// <summary>
    /// Holds -1 when the button is up, 0 after a mouse press, or the finger id after a touch press.
    /// </summary>
    private int _touchId;

    private void Start()
    {
        // make sure everything is active, so that GetComponentsInChildren() will find them
        foreach (Transform t in this.transform)
        {
            t.gameObject.SetActive(true);
        }

        Text[] txt = GetComponentsInChildren<Text>();
        foreach (Text txtItem in txt)
        {
            // A non-empty Text goes into every child Text component; an empty one hides them all.
            if (Text.Length > 0)
            {
                txtItem.text = Text;
            }
            else
            {
                txtItem.enabled = false;
            }
        }

        Image[] img  = GetComponentsInChildren<Image>();
        foreach (Image imgItem in img)
        {
            // A child image that already has a sprite keeps it, and only the empty ones get Image
            // or are hidden.
            if (imgItem.sprite != null)
            {
                continue;
            }
            if (Image != null)
            {
                imgItem.sprite = Image;
            }
            else
            {
                imgItem.enabled = false;
            }
        }

        _collider = GetComponent<Collider2D>();
        // Starts in the up state with no press recorded.
        SetState(false, -1);
    }

    private void Update()
    {
        // Touches are only checked in frames with no mouse down or up event.
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if (Hit(pos))
            {
				SetState(true, 0); // only take action on mouse up
			}
		}
        else if (Input.GetMouseButtonUp(0))
        {
            // This is read before SetState resets _touchId to -1.
            bool pressed = _touchId >= 0;
            this.SetState(false, -1);
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The action runs only when the press began on the button and the release is also over
            // it.
            if (pressed && Hit(pos))
            {
                TakeAction();
            }
        }
        else if (Input.touchCount > 0)
        {
            foreach (Touch t in Input.touches)
            {
                Vector2 pos = Camera.main.ScreenToWorldPoint(t.position);
                var hit = this.Hit(pos);
                if (hit && t.phase == TouchPhase.Began)
                {
                    SetState(true, t.fingerId);
                }
                // Only the finger that pressed the button can release it, and the action runs only
                // if that finger lifts while still over the button.
                if (t.fingerId == _touchId && t.phase == TouchPhase.Ended)
                {
                    this.SetState(false, -1);
                    if (hit)
                    {
                        TakeAction();
                    }
                }
            }
        }
    }

    private bool Hit(Vector2 position)
    {
        // A zero direction makes this a point test at that position.
        if (Physics2D.Raycast(position, Vector2.zero).collider == _collider)
        {
            return true;
        }
        return false;
    }

    private void TakeAction()
    {
        // Because the text is trimmed, an action made only of spaces counts as empty.
        string action = ActionTaken.Trim();
        if (action.Length > 0)
        {
			// A valid scene name loads that scene; any other text is sent with SendMessage as a
			// method name to this GameObject's components.
			if (SceneController.IsValid(action))
			{
				if (!SceneController.LoadScene(action))
				{
					Debug.Log("Scene '" + action + "' could not be loaded");
				}
			}
			else
			{
	            SendMessage(action);
			}
        }
        else
        {
            Debug.Log("No action to take has been set on the button");
        }
    }

    private void SetState(bool down, int touchId)
    {
        // Exactly one of Up and Down is visible at a time.
        this.Up.gameObject.SetActive(!down);
        this.Down.gameObject.SetActive(down);
        _touchId = touchId;
    }
}
