// Stands in for ZenFulcrum.EmbeddedBrowser's Browser (a renderer): plain stand-in. No page is fetched or drawn:
// navigation sets Url and raises onLoad on the host's next frame, and EvalJS acts only on
// document.cookie assignments, on the cookie list the stand-in keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using UnityEngine;

namespace ZenFulcrum.EmbeddedBrowser
{
    public class Browser : MonoBehaviour
    {
        public event Action<JSONNode> onLoad;
        public string Url { get; private set; } = "";
        public CookieManager CookieManager { get; } = new CookieManager();
        int navigation;

        public void LoadURL(string url)
        {
            int id = ++navigation;
            Url = url;
            EngineHost.Post(() =>
            {
                if (id == navigation && onLoad != null)
                    onLoad(new JSONNode("{\"status\":200,\"url\":" + JsonConvert.ToString(url) + "}"));
            });
        }

        public void Stop()
        {
            // With nothing loading, Stop here only makes a pending onLoad from LoadURL lapse,
            // because the navigation count moves past the id that callback checks; ZenFulcrum's
            // Browser halts a real page load instead.
            navigation++;
        }

        public void EvalJS(string script, string scriptURL)
        {
            foreach (Match match in Regex.Matches(script, @"document\.cookie\s*=\s*'([^']*)'"))
                CookieManager.Set(match.Groups[1].Value, Url);
        }
    }

    public class JSONNode
    {
        public string AsJSON { get; }

        public JSONNode(string json)
        {
            AsJSON = json;
        }
    }

    public class Cookie
    {
        public string name, value, domain, path;
    }

    public class CookieManager
    {
        public readonly List<Cookie> cookies = new List<Cookie>();

        public void ClearAll()
        {
            cookies.Clear();
        }

        // "name=value;domain=..;path=..;expires=..": an expiry in the past deletes the cookie.
        internal void Set(string text, string pageUrl)
        {
            string[] parts = text.Split(';');
            int eq = parts[0].IndexOf('=');
            Cookie cookie = new Cookie { name = parts[0].Substring(0, eq).Trim(), value = parts[0].Substring(eq + 1).Trim(), path = "/" };
            cookie.domain = Uri.TryCreate(pageUrl, UriKind.Absolute, out Uri uri) ? uri.Host : "";
            bool expired = false;
            for (int i = 1; i < parts.Length; i++)
            {
                string[] pair = parts[i].Split('=', 2);
                string key = pair[0].Trim().ToLowerInvariant(), val = pair.Length > 1 ? pair[1].Trim() : "";
                if (key == "domain") cookie.domain = val;
                else if (key == "path") cookie.path = val;
                else if (key == "expires")
                    expired = DateTime.TryParse(val, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime at) && at < DateTime.UtcNow;
            }
            cookies.RemoveAll(c => c.name == cookie.name && c.domain == cookie.domain && c.path == cookie.path);
            if (!expired) cookies.Add(cookie);
        }
    }
}
