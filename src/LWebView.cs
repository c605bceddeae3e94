/*
 * Mobile web view layer on UniWebView that shows a URL, an HTML string or a slot game page under a
 * title. A loading indicator covers it until a page finishes. The static helpers show the layer
 * through UILayerController and call the matching Init method on the result. For slot games, the
 * stored base URL gets a suffix chosen by the free flag. The two buttons switch that flag and
 * reload the page.
 */
using UnityEngine;
using UnityEngine.UI;

public class LWebView : UILayer
{
    [Space(20)]
    public UniWebView webView;
    public Text txtTitle;
    public GameObject gLoading;
    public RectTransform tranContain;
    public RectTransform tranBackground;

    public GameObject gButtonChoiThat;
    public GameObject gButtonChoiThu;


    bool isGameFree;
    string urlSlotGame;

    public override void StartLayer()
    {
        base.StartLayer();
        // The indicator is cleared on every finished page whatever its status code. This is what
        // lets ButtonChangeGameClickListener accept input again.
        webView.OnPageFinished += (view, statusCode, url) => gLoading.SetActive(false);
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
    }

    public override void BeforeHideLayer()
    {
        base.BeforeHideLayer();
    }

    public void ButtonChangeGameClickListener(bool isFree)
    {
        // Taps are ignored while a page is loading, so repeated taps cannot start overlapping
        // loads.
        if (gLoading.activeSelf == true) return;
        isGameFree = isFree;
        OpenGameSlot();
    }

    public void Init(string url, string title, bool isRotate)
    {
        txtTitle.text = title;
        if (isRotate)
        {
            // A 90 degree turn about a centred pivot, with width and height swapped from
            // tranContain, makes the background cover the container sideways; a 1920x1080
            // container gives a 1080x1920 background.
            tranBackground.localEulerAngles = new Vector3(0, 0, 90);
            tranBackground.anchorMin = new Vector2(0.5f, 0.5f);
            tranBackground.anchorMax = new Vector2(0.5f, 0.5f);
            tranBackground.pivot = new Vector2(0.5f, 0.5f);
            tranBackground.sizeDelta = new Vector2(tranContain.sizeDelta.y, tranContain.sizeDelta.x);
        }
        gLoading.SetActive(true);
        webView.Load(url, false, null);
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);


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
        // Exactly one of the two buttons is visible, matching the current mode.
        gButtonChoiThat.SetActive(isGameFree);
        gButtonChoiThu.SetActive(!isGameFree);
        gLoading.SetActive(true);
        // Example: a base URL u loads u0 when isGameFree is true and u1 otherwise.
        webView.Load(urlSlotGame + (isGameFree ? "0" : "1"), false, null);
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    public void InitHtml(string html, string title)
    {
        txtTitle.text = title;
        gLoading.SetActive(true);
        webView.LoadHTMLString(html, null);
        webView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    #region Static

    /// <summary>
    /// Shows the layer by name and casts the result, so the layer registered as LWebView must carry
    /// this component; InitGameSlot then starts the load.
    /// </summary>
    public static void ShowGameSlot(string url, string title, bool isFree)
    {
        Common.GetSystemVersion();
        ((LWebView)UILayerController.Instance.ShowLayer("LWebView")).InitGameSlot(url, title, isFree);
    }

    public static void ShowWebView(string url, string title, bool isRotate)
    {
        Common.GetSystemVersion();
        ((LWebView)UILayerController.Instance.ShowLayer("LWebView")).Init(url, title, isRotate);
    }

    public static void ShowHtml(string html, string title)
    {
        Common.GetSystemVersion();
        ((LWebView)UILayerController.Instance.ShowLayer("LWebView")).InitHtml(html, title);
    }

    #endregion
}
