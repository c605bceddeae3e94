// Stand-in for the engine's services, assets and plain components (Debug, Screen, Input, JsonUtility,
// GUI, attributes, Texture2D, AudioSource, Animator, Camera, Canvas...); plain stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>Every logged line, in order; each is also written to the console, as the player does.</summary>
        public static readonly List<string> logs = new List<string>();
        /// <summary>
        /// Warnings and errors are stored and printed exactly like plain logs, with no level
        /// attached. Unity tags each entry with its log type.
        /// </summary>
        public static void Log(object message) { Write(message); }
        public static void LogWarning(object message) { Write(message); }
        public static void LogError(object message) { Write(message); }

        static void Write(object message)
        {
            logs.Add(message + "");
            System.Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are writable fields fixed at 1334 by 750, and EngineHost.Reset sets them back. In
        /// Unity they are read-only properties giving the real display size.
        /// </summary>
        public static int width = 1334, height = 750;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Application
    {
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "appdata");
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
    }

    // Public fields (and [SerializeField] ones) only, through Newtonsoft.
    public static class JsonUtility
    {
        class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type t)
            {
                return t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized).Cast<MemberInfo>().ToList();
            }
            protected override JsonProperty CreateProperty(MemberInfo m, MemberSerialization ms)
            {
                JsonProperty p = base.CreateProperty(m, ms);
                p.Readable = p.Writable = true;
                return p;
            }
        }
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldsOnly() };
        public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json, settings); }
        public static string ToJson(object obj) { return JsonConvert.SerializeObject(obj, settings); }
    }

    public static class GUI
    {
        /// <summary>Labels drawn in the last frame's OnGUI.</summary>
        public static readonly List<string> labels = new List<string>();
        /// <summary>
        /// Only the text is kept. The rectangle and style are ignored and nothing is drawn, unlike
        /// Unity.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class DisallowMultipleComponent : Attribute { }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text = "") { this.text = text; }
    }

    // Keeps the image file's bytes; a PNG's size is read from its header.
    public class Texture2D : Object
    {
        byte[] data;
        public int width { get; private set; }
        public int height { get; private set; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// JPEG or other non-PNG data keeps the size given to the constructor. Unity decodes the
        /// image and resizes the texture to it.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return false;
            data = bytes;
            if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }
            return true;
        }
        /// <summary>
        /// Returns the loaded bytes unchanged, or null if nothing was loaded, where Unity encodes
        /// the texture's pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return data; }
    }

    public class Sprite : Object { }
    public class RuntimeAnimatorController : Object { }
    public class AnimationCurve { }

    public class AudioClip : Object
    {
        public float length { get; }
        public AudioClip(float length = 0f) { this.length = length; }
    }

    // Plays for the clip's length on simulated time.
    public class AudioSource : Behaviour
    {
        float startedAt = float.NaN;
        public AudioClip clip;
        public bool loop;
        public void Play() { startedAt = Time.time; }
        public void Stop() { startedAt = float.NaN; }
        public bool isPlaying { get { return clip != null && !float.IsNaN(startedAt) && (loop || Time.time < startedAt + clip.length); } }
    }

    // No clips: SetTrigger and Play set the current state by name.
    public class Animator : Behaviour
    {
        string state = "";
        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;
        public void SetTrigger(string name) { state = name; }
        public void Play(string stateName) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    public class Animation : Behaviour { }

    // Screen and world share their units here.
    public class Camera : Behaviour
    {
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Canvas : Behaviour { public int sortingOrder; }
    public class CanvasGroup : Behaviour { public float alpha = 1f; }
    public class ParticleSystem : Component { }
    public class ParticleSystemRenderer : Component { public int sortingOrder; }
    public class Collider2D : Behaviour { }
    public class Collision2D { }
    public static class PlayerPrefs { }
    public static class Resources { }
    public class WWWForm { }
}
