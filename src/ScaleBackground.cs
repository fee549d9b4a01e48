using UnityEngine;

/// <summary>
/// Stretches the sprite to fill the orthographic camera view on both axes. The sprite's aspect
/// ratio is not kept.
/// </summary>
public class ScaleBackground : MonoBehaviour {
    void Start() {
        Resize();
    }

    void Resize() {
        // Get the sprite renderer on the same object
        SpriteRenderer renderer = GetComponent<SpriteRenderer>();

        if (renderer == null) {
            return;
        }

        // Reset the game object's local scale so our other calcluations aren't thrown off by it.
        this.transform.localScale = Vector3.one;

        // Calculate the correct scaling for our game object
        float width = renderer.sprite.bounds.size.x;
        float height = renderer.sprite.bounds.size.y;

        float worldScreenHeight = Camera.main.orthographicSize * 2f;
        // Example: orthographicSize 5 on a 1920 × 1080 screen gives a height of 10 and a width of
        // 10 / 1080 × 1920 ≈ 17.78. A 4-unit-wide sprite then gets an x scale of about 4.44.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        // Now set our game object's local scale so it matches the screen.
        Vector3 scale = transform.localScale;
        scale.x = worldScreenWidth / width;
        transform.localScale = scale;

        scale = transform.localScale;
        scale.y = worldScreenHeight / height;
        transform.localScale = scale;
    }
}
