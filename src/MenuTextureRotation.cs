/*
 * Scrolls this object's main texture offset in proportion to Time.time. A name containing "1"
 * scrolls along X, one containing "2" scrolls along negative Y, and a name with both does both.
 */
using UnityEngine;

public class MenuTextureRotation : MonoBehaviour
{
    public Renderer rend;
    public float scrollSpeed = 0.5f;

    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        float offset = Time.time * scrollSpeed;

        if (gameObject.name.Contains("1"))
        {
            rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
        }
        
        if (gameObject.name.Contains("2"))
        {
            rend.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
        }
    }
}
