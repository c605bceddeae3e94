/*
 * Passes warnings to Unity's Debug.LogWarning, a static entry point that XODebugWrap registers for
 * Lua.
 */
using UnityEngine;

public class XODebug
{
    public static void LogWarning(string message)
    {
        Debug.LogWarning(message);
    }
}
