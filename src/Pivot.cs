using UnityEngine;

/// <summary>
/// Text for find the pivot
/// </summary>
public class Pivot : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        var spriteRenderer = GetComponent<SpriteRenderer>();

        // Sprite pivot is in pixels; normalizing gives direction only, for example (50, 100) logs
        // about (0.45, 0.89).
        Vector2 pivot = new Vector2(spriteRenderer.sprite.pivot.x, spriteRenderer.sprite.pivot.y);
        Debug.Log($"pivot {pivot.normalized}");

    }

}
