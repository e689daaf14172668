using UnityEngine;

/// <summary>
/// A horizontal strip whose children are its sprites, laid side by side one tile apart. Scrolling
/// it by position moves them left, and a child that passes one end comes back in at the other.
/// </summary>
[ExecuteInEditMode]
public class SpriteCycle : MonoBehaviour
{
    public float position;
    public float tileWidth = 1f;

    private void Update()
    {
        float length = this.transform.childCount * this.tileWidth;
        int index = 0;
        foreach (Transform child in this.transform)
        {
            Vector3 pos = child.localPosition;
            pos.x = Mathf.Repeat(index * this.tileWidth - this.position, length);
            child.localPosition = pos;
            index++;
        }
    }
}
