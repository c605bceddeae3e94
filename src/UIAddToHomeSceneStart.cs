/*
 * Doubles this object's scale once at start when rectScreen is taller than it is wide.
 */
using UnityEngine;

public class UIAddToHomeSceneStart : MonoBehaviour
{
    public RectTransform rectScreen;

    private void Start()
    {
        if (rectScreen.sizeDelta.y > rectScreen.sizeDelta.x)
        {
            transform.localScale = Vector3.one * 2;
        }
    }
}
