using UnityEngine;

/// <summary>
/// The build's settings: style id, version, platform name, and the server's links once the
/// config is loaded.
/// </summary>
public class GameConfig : MonoBehaviour
{
    public static GameConfig Instance;

    public int gameStyle;
    public string version = "1.0.0";
    public AllLinkSetting allLink;

    private void Awake()
    {
        Instance = this;
    }

    public string VersionGame()
    {
        return this.version;
    }

    public static string Platform()
    {
#if UNITY_ANDROID
        return "android";
#elif UNITY_IOS
        return "ios";
#elif UNITY_WEBGL
        return "webgl";
#elif UNITY_STANDALONE_OSX
        return "macos";
#else
        return "win";
#endif
    }
}
