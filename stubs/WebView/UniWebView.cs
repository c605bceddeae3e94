// Stands in for UniWebView (a native web view renderer): plain stand-in. No page is fetched or drawn:
// Load and LoadHTMLString set Url (and Html) and raise OnPageFinished on the host's next frame;
// Show marks the view shown.
using System;
using UnityEngine;

public enum UniWebViewTransitionEdge
{
    None,
}

public class UniWebView : MonoBehaviour
{
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public event PageFinishedDelegate OnPageFinished;
    public string Url { get; private set; }
    public string Html { get; private set; }
    public bool Shown { get; private set; }
    int navigation;

    public void Load(string url, bool skipEncoding, string readAccessURL)
    {
        Html = null;
        Navigate(url);
    }

    public void LoadHTMLString(string htmlString, string baseUrl)
    {
        Html = htmlString;
        Navigate(baseUrl);
    }

    public void Show(bool fade, UniWebViewTransitionEdge edge, float duration, Action completionHandler)
    {
        Shown = true;
        if (completionHandler != null) completionHandler();
    }

    void Navigate(string url)
    {
        int id = ++navigation;
        Url = url;
        EngineHost.Post(() =>
        {
            if (id == navigation && OnPageFinished != null)
                OnPageFinished(this, 200, url);
        });
    }
}
