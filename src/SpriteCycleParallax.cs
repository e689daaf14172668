/*
 * Drives a parallax effect, also in edit mode: each frame it sets the sibling SpriteCycle's
 * position from the target's x and this object's local y from the target's y, both scaled by
 * factor and by local scale.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(SpriteCycle))]
public class SpriteCycleParallax : MonoBehaviour
{
    public Transform target;
    public Vector2 factor;

    private SpriteCycle spriteCycle;

    private void Awake()
    {
        this.spriteCycle = GetComponent<SpriteCycle>();
    }

    private void Start()
    {
        // Set the target to the camera
        if (!target && Camera.main)
        {
            // Falls back to the main camera only when no target was assigned by the time Start
            // runs.
            target = Camera.main.transform;
        }
    }

    private void Update()
    {
        if (!target || !this.spriteCycle)
        {
            return;
        }
        // For example, target x 10, factor.x 0.5 and local scale x 2 give a position of 10.
        this.spriteCycle.position = this.target.position.x * this.factor.x * this.transform.localScale.x;
        Vector3 pos = this.transform.localPosition;
        pos.y = this.target.position.y * this.factor.y * this.transform.localScale.y;
        this.transform.localPosition = pos;
    }
}
