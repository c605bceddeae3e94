/*
 * Desktop web view layer on the embedded Browser that shows a URL or a slot game page. It can also
 * run a hidden first-load sequence. InitFirst hides the content, moves the browser off screen,
 * clears all cookies and loads slopen. When slopen loads, LoadFirst writes language, ot and s
 * cookies and then loads slclose. Loading slclose closes the layer. Slot mode switching appends 0
 * or 1 to the stored base URL, as in the mobile layer.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using ZenFulcrum.EmbeddedBrowser;

public class LWebViewPC : UILayer
{
    [Space(20)]
    public Browser webView;
    public Text txtTitle;
    public GameObject gLoading;
    public GameObject gContent;

    public GameObject gButtonChoiThat;
    public GameObject gButtonChoiThu;
    public RectTransform rectWeb;

    Action Done;
    /// <summary>
    /// Set by InitFirst; while true, the onLoad handler treats loads of slopen and slclose as steps
    /// of the first-load sequence.
    /// </summary>
    bool isFirstLoad;
    bool isGameFree;
    string urlSlotGame;

    public override void StartLayer()
    {
        base.StartLayer();
        webView.onLoad += (json) =>
         {
             gLoading.SetActive(false);
             XODebug.LogWarning("DATA" + json.AsJSON);
             if (isFirstLoad)
             {
                 // Exact string comparison: a URL that differs in any character, such as an added
                 // query, matches neither branch and leaves the layer open.
                 if (webView.Url.Equals(GameConfig.Instance.allLink.slopen))
                 {
                     LoadFirst();
                 }
                 else if (webView.Url.Equals(GameConfig.Instance.allLink.slclose))
                 {
                     Close();
                 }
             }
         };
    }

    public override void ShowLayer()
    {
        base.ShowLayer();
    }

    public override void ReloadLayer()
    {
        base.ReloadLayer();
    }

    public override void EnableLayer()
    {
        base.EnableLayer();
    }

    public override void DisableLayer()
    {
        base.DisableLayer();
    }

    public override void HideLayer()
    {
        base.HideLayer();
        txtTitle.text = "";
        // Stopping the page and resetting the spinner and both buttons leaves the layer ready for
        // the next Init.
        webView.Stop();
        gLoading.SetActive(true);
        gButtonChoiThat.SetActive(false);
        gButtonChoiThu.SetActive(false);
    }

    public override void BeforeHideLayer()
    {
        base.BeforeHideLayer();
    }

    public void ButtonChangeGameClickListener(bool isFree)
    {
        // Taps are ignored while loading; onLoad clears the spinner on every load, which lets taps
        // through again.
        if (gLoading.activeSelf == true) return;
        isGameFree = isFree;
        OpenGameSlot();
    }

    public void Init(string url, string title)
    {
        txtTitle.text = title;
        gLoading.SetActive(true);
        webView.LoadURL(url);
    }

    public void InitGameSlot(string url, string titleGame, bool isFree)
    {
        urlSlotGame = url;
        txtTitle.text = titleGame;
        isGameFree = isFree;
        OpenGameSlot();
    }

    public void OpenGameSlot()
    {
        gButtonChoiThat.SetActive(isGameFree);
        gButtonChoiThu.SetActive(!isGameFree);
        gLoading.SetActive(true);
        webView.LoadURL(urlSlotGame + (isGameFree ? "0" : "1"));
    }

    public void InitFirst()
    {
        gContent.SetActive(false);
        // Moving the browser 4000 units up keeps it out of view while it still loads pages and
        // runs scripts.
        rectWeb.localPosition = new Vector3(0, 4000, 0);
        isFirstLoad = true;
        ClearSlotToken();
    }

    public void ClearSlotToken()
    {
        webView.CookieManager.ClearAll();
        webView.LoadURL(GameConfig.Instance.allLink.slopen);
    }

    public void LoadFirst()
    {
        // Without user info or a game token, nothing happens: the sequence stops at slopen and the
        // layer stays open.
        if (Database.Instance.UserInfo() == null || string.IsNullOrEmpty(Database.Instance.gameToken)) return;
        // The cookies are written by script in the loaded slopen page before navigating away, so
        // they exist when slclose and later pages on those domains are requested.
        webView.EvalJS("document.cookie='selectedLanguage=vi-VN';", "scripted command");
        webView.EvalJS("document.cookie='ot=1;domain=" + GameConfig.Instance.allLink.domainot + ";path=/';", "scripted command");
        webView.EvalJS("document.cookie='s=" + Database.Instance.gameToken + ";domain=" + GameConfig.Instance.allLink.domainslot + ";path=/';", "scripted command");
        webView.LoadURL(GameConfig.Instance.allLink.slclose);
    }
}
