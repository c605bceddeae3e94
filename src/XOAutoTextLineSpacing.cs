/*
 * Once, on Awake, widens a Text component's line spacing by an amount that grows as the screen's
 * aspect ratio moves away from a fixed reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class XOAutoTextLineSpacing : MonoBehaviour
{
    public float[] lineSpaces;

    void Awake()
    {
        Text txt = GetComponent<Text>();
        XODebug.LogWarning("SCREEN: " + Screen.width + " : " + Screen.height);
        float currentAspect = (float)Screen.width / Screen.height;
        // Adds a tenth of the absolute aspect difference. Example: a 4:3 screen (aspect 1.3333)
        // adds about 0.0445 to lineSpacing.
        txt.lineSpacing += Mathf.Abs((currentAspect - 1.7786666f) / 10);
    }
}
