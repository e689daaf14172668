/*
 * Rotates this object about the Z axis each frame so it faces a smoothed cursor position. Both
 * points are compared in the main camera's viewport space, and Speed sets how fast the smoothed
 * point follows the cursor.
 */
using UnityEngine;

public class LookAtCursor : MonoBehaviour
{
    public float Speed = 5f;
    private Vector3 _targetPosition;
    private Vector3 _lastPosition;

    private void Start()
    {
        _targetPosition = Vector3.zero;
    }

    private void Update()
    {
        if (Camera.main == null)
        {
            return;
        }
		_targetPosition = Camera.main.ScreenToViewportPoint(Input.mousePosition);
        // The Lerp factor is deltaTime times Speed, so at Speed 5 and a 0.02 s frame the point
        // closes 10% of the remaining gap; Vector2.Lerp clamps factors above 1, so a very long
        // frame snaps straight to the cursor.
        _lastPosition = Vector2.Lerp(_lastPosition, _targetPosition, Time.deltaTime * Speed);

        Vector3 direction = (_lastPosition - Camera.main.WorldToViewportPoint(this.transform.position));

        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        this.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

	private void OnDrawGizmosSelected()
	{
		if (Camera.main == null)
		{
			return;
		}
		Gizmos.color = Color.green;
		Gizmos.DrawLine(this.transform.position, Camera.main.ViewportToWorldPoint(_targetPosition));
	}
}
