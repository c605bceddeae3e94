/*
 * Tests build layer prefabs in code and drive UILayerController through them. Prefab and Child
 * make inactive GameObjects, and Controller hands them to the controller, which each test calls
 * with ShowLayer by key. Time moves on only through EngineHost.Run and EngineHost.Frame. The tests
 * call the clip callbacks themselves (OnLayerOpenDone, OnLayerSlideHideDone and the rest) to
 * finish each animation step. Some state lives outside the controller and is set at the start of
 * the tests that read it: the static fields of LLoginFacebookPC, Database.Instance and Screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XOLua;
using Xunit;
using ZenFulcrum.EmbeddedBrowser;

public class UILayerTests
{
    const string Slopen = "http://127.0.0.1/slopen", Slclose = "http://127.0.0.1/slclose";

    /// <summary>
    /// xUnit makes a new instance for every test, so each test starts from a reset EngineHost.
    /// </summary>
    public UILayerTests() { EngineHost.Reset(); }

    /// <summary>
    /// Counts StartLayer calls, so a test can show that a reused layer is not started a second
    /// time: starts stays at 1 after a close and a reopen.
    /// </summary>
    class CountLayer : UILayer
    {
        public int starts;
        public override void StartLayer() { base.StartLayer(); starts++; }
    }

    // A layer prefab as a scene holds it: inactive, with its canvas, raycaster and scaler.
    static T Prefab<T>(string name, bool animator = false) where T : UILayer
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.AddComponent<Canvas>();
        go.AddComponent<GraphicRaycaster>();
        go.AddComponent<CanvasScaler>();
        if (animator) go.AddComponent<Animator>();
        return go.AddComponent<T>();
    }

    static GameObject Child(Component parent, string name)
    {
        var go = new GameObject(name);
        // Passing false keeps the child's local position, rotation and scale as they are, whatever
        // the parent's world transform is.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static UILayerController Controller(params UILayer[] prefabs)
    {
        UILayerController ui = new GameObject("UI").AddComponent<UILayerController>();
        ui.layerPrefabs = prefabs.ToList();
        return ui;
    }

    /// <summary>
    /// Checks only layer 0 of the layer's animator, which is the layer every state name in these
    /// tests is looked up in.
    /// </summary>
    static bool InState(UILayer layer, string name) { return layer.anim.GetCurrentAnimatorStateInfo(0).IsName(name); }

    [Fact]
    public void LayerIsShownSortedClosedCachedAndReused()
    {
        CountLayer prefab = Prefab<CountLayer>("A");
        UILayerChildOrder order = Child(prefab, "fx").AddComponent<UILayerChildOrder>();
        order.gameObject.AddComponent<Canvas>();
        order.addOrder = 2;
        prefab.childOrders = new[] { order }.ToList();
        UILayerController ui = Controller(prefab, Prefab<UILayer>("B"));

        // Sorting orders in this test go up by 10 on each show. A shows at 10, and its child
        // canvas adds addOrder 2 to reach 12. B then shows at 20, and reopening A puts it at 30.
        var a = (CountLayer)ui.ShowLayer("A");
        Assert.NotSame(prefab, a);
        Assert.True(a.gameObject.activeSelf && a.isLayerAnimOpenDone && a.graphicRaycaster.enabled);
        Assert.Equal("A", a.layerKey);
        Assert.Equal(10, a.canvas.sortingOrder);
        Assert.Equal(12, a.childOrders[0].GetComponent<Canvas>().sortingOrder);
        Assert.Equal(20, ui.ShowLayer("B").canvas.sortingOrder);

        bool closed = false;
        a.SetActionClose(() => closed = true);
        a.Close();
        Assert.True(closed);
        Assert.False(a.gameObject.activeSelf || a.isLayerAnimOpenDone);
        // Reopening a closed layer hands back the cached instance rather than a new copy, and
        // StartLayer does not run again.
        Assert.Same(a, ui.ShowLayer("A"));
        Assert.True(a.gameObject.activeSelf);
        Assert.Equal(1, a.starts);
        Assert.Equal(30, a.canvas.sortingOrder);
        // An unknown key gives null rather than an exception.
        Assert.Null(ui.ShowLayer("missing"));
    }

    [Fact]
    public void AnimatedLayerOpensAfterADelayAndClosesOnItsClipCallback()
    {
        UILayerController ui = Controller(Prefab<UILayer>("A", true));
        UILayer a = ui.ShowLayer("A");
        // Right after ShowLayer, an animated layer has not begun its Open state, and input is
        // still off through the disabled raycaster. It enters Open only after the 0.25 s run.
        Assert.False(a.graphicRaycaster.enabled || a.isLayerAnimOpenDone || InState(a, "Open"));
        EngineHost.Run(0.25f);
        Assert.True(InState(a, "Open"));
        a.OnLayerOpenDone();
        Assert.True(a.graphicRaycaster.enabled && a.isLayerAnimOpenDone);

        a.Close();
        EngineHost.Run(0.25f);
        // After Close the object stays active while the Close state plays. It is deactivated only
        // by OnLayerCloseDone.
        Assert.True(InState(a, "Close") && a.gameObject.activeSelf);
        a.OnLayerCloseDone();
        Assert.False(a.gameObject.activeSelf);
        Assert.Same(a, ui.ShowLayer("A"));
    }

    [Fact]
    public void PopupOpensAtOnceAndIsDestroyedWhenAllowed()
    {
        UILayer prefab = Prefab<UILayer>("P", true);
        prefab.layerAnimType = UILayer.AnimType.Popup;
        prefab.allowDestroy = true;
        prefab.gContentAll = Child(prefab, "content");
        prefab.gContentAll.AddComponent<CanvasGroup>().alpha = 0f;
        prefab.gContentAll.transform.localScale = Vector3.zero;
        UILayerController ui = Controller(prefab);

        UILayer p = ui.ShowLayer("P");
        // Unlike a plain animated layer, a popup is in OpenPopup at once, with no delay.
        Assert.True(InState(p, "OpenPopup"));
        EngineHost.Run(0.6f);
        // Over the 0.6 s run, content that began at alpha 0 and scale 0 ends fully shown.
        Assert.Equal(1f, p.gContentAll.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(Vector3.one, p.gContentAll.transform.localScale);
        p.OnLayerOpenPopupDone();
        Assert.True(p.isLayerAnimOpenDone && p.graphicRaycaster.enabled);
        // The animator is disabled once the popup has opened. Close turns it back on to play
        // ClosePopup.
        Assert.False(p.anim.enabled);

        p.Close();
        Assert.True(InState(p, "ClosePopup") && p.anim.enabled);
        p.OnLayerPopupCloseDone();
        // Unity defers Destroy until the end of the frame, so the popup still compares non-null
        // until EngineHost.Frame runs. After that, Unity's overloaded == reports it as null.
        Assert.True(p != null);
        EngineHost.Frame();
        Assert.True(p == null);
        // Because allowDestroy removed the old popup, showing P again has to build a new instance.
        Assert.NotSame(p, ui.ShowLayer("P"));
    }

    [Fact]
    public void SlideLayerMovesAsideAndOnlyAGameLayerStaysActiveAfterSlidingOut()
    {
        UILayer slide = Prefab<UILayer>("S", true);
        slide.layerAnimType = UILayer.AnimType.Slide;
        slide.gContentAll = Child(slide, "content");
        UILayer game = Prefab<UILayer>("G", true);
        game.isGameLayer = true;
        UILayerController ui = Controller(slide, game);

        UILayer s = ui.ShowLayer("S");
        RectTransform rect = s.gContentAll.GetComponent<RectTransform>();
        // The slide layer's content starts shifted right by 1334 on both edges.
        Assert.Equal(new Vector2(1334, 0), rect.offsetMin);
        Assert.Equal(new Vector2(1334, 0), rect.offsetMax);
        UILayer g = ui.ShowLayer("G");
        EngineHost.Run(0.25f);
        // Showing another layer on top of a slide layer plays Hide on the one beneath.
        // OnLayerSlideHideDone then deactivates it.
        Assert.True(InState(s, "Hide"));
        s.OnLayerSlideHideDone();
        Assert.False(s.gameObject.activeSelf);

        ui.ShowLayer("S");
        EngineHost.Run(0.25f);
        Assert.True(InState(g, "Hide"));
        g.OnLayerSlideHideDone();
        // A layer marked isGameLayer is the exception: it stays active after sliding out. It is no
        // longer counted as open, though.
        Assert.True(g.gameObject.activeSelf);
        Assert.False(g.isLayerAnimOpenDone);
    }

    [Fact]
    public void LayerBeneathIsDisabledSlidOutAndBroughtBackWhenTheTopCloses()
    {
        // heard is cleared first because the Lua environment is shared, and the final assertion
        // compares the whole string.
        XOLuaEnvironment.Env.DoString("heard = ''");
        UILayer prefab = Prefab<UILayer>("A", true);
        prefab.layerAnimType = UILayer.AnimType.Slide;
        prefab.xlua = prefab.gameObject.AddComponent<XOLuaBehaviour>();
        // Defines a Lua function for every name in the list. Each one appends its own name and a
        // semicolon to the global heard, so heard records the order in which the layer called into
        // Lua.
        prefab.xlua.luaScript = new TextAsset(@"
for _, name in ipairs({ 'InitLayer', 'StartLayer', 'FirstLoadLayer', 'ShowLayer', 'EnableLayer', 'ReloadLayer', 'DisableLayer', 'ResetPosition', 'OnLayerSlideHideDone', 'OnLayerReOpenDone' }) do
    _ENV[name] = function() _G.heard = _G.heard .. name .. ';' end
end");
        UILayer slide = Prefab<UILayer>("B", true);
        slide.layerAnimType = UILayer.AnimType.Slide;
        UILayer popup = Prefab<UILayer>("P", true);
        popup.layerAnimType = UILayer.AnimType.Popup;
        UILayerController ui = Controller(prefab, slide, popup);

        UILayer a = ui.ShowLayer("A");
        UILayer b = ui.ShowLayer("B");
        EngineHost.Run(0.25f);
        Assert.True(InState(a, "Hide"));
        a.OnLayerSlideHideDone();
        Assert.False(a.gameObject.activeSelf);
        b.Close();
        // Closing B reactivates A at once. A then plays ReOpen after the 0.25 s run.
        Assert.True(a.gameObject.activeSelf);
        EngineHost.Run(0.25f);
        Assert.True(InState(a, "ReOpen"));
        a.OnLayerReOpenDone();
        b.OnLayerCloseDone();

        UILayer p = ui.ShowLayer("P");
        EngineHost.Run(0.25f);
        // A popup on top does not slide the layer beneath out: A stays active and remains in
        // ReOpen.
        Assert.True(a.gameObject.activeSelf && InState(a, "ReOpen"));
        p.Close();
        p.OnLayerPopupCloseDone();
        // Traced from the calls above. The first show gives InitLayer through EnableLayer and
        // ResetPosition. Sliding out gives DisableLayer and OnLayerSlideHideDone. Closing B gives
        // EnableLayer, ReloadLayer and OnLayerReOpenDone. The popup gives DisableLayer, and
        // closing it gives EnableLayer and ReloadLayer again.
        Assert.Equal("InitLayer;StartLayer;FirstLoadLayer;ShowLayer;EnableLayer;ResetPosition;DisableLayer;OnLayerSlideHideDone;"
            + "EnableLayer;ReloadLayer;OnLayerReOpenDone;DisableLayer;EnableLayer;ReloadLayer;", XOLuaEnvironment.Env.Global.Get<string>("heard"));
    }

    [Fact]
    public void CanvasMatchIsSetOnWideScreensOrOnReloadUnlessLocked()
    {
        UILayer free = Prefab<UILayer>("F");
        UILayer locked = Prefab<UILayer>("L");
        locked.lockCanvasScale = true;
        free.GetComponent<CanvasScaler>().matchWidthOrHeight = locked.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.5f;
        UILayerController ui = Controller(free, locked);

        UILayer f = ui.ShowLayer("F");
        // At the default screen size, a free layer keeps the 0.5 match set on its prefab.
        Assert.Equal(0.5f, f.GetComponent<CanvasScaler>().matchWidthOrHeight);
        f.ReloadCanvasScale(1.5f, 0f);
        // ReloadCanvasScale(1.5f, 0f) leaves the match at 0, the second argument.
        Assert.Equal(0f, f.GetComponent<CanvasScaler>().matchWidthOrHeight);
        f.Close();
        Screen.width = 2436;
        Screen.height = 1125;
        // At 2436 by 1125 the reopened free layer gets a match of 1.
        Assert.Equal(1f, ui.ShowLayer("F").GetComponent<CanvasScaler>().matchWidthOrHeight);
        UILayer l = ui.ShowLayer("L");
        l.ReloadCanvasScale(2f, 1f);
        // A layer with lockCanvasScale keeps its prefab value of 0.5 even when ReloadCanvasScale
        // passes 1.
        Assert.Equal(0.5f, l.GetComponent<CanvasScaler>().matchWidthOrHeight);
    }

    [Fact]
    public void LoadingHidesItselfAfterAMinuteUnlessHiddenFirst()
    {
        UILayerController ui = Controller();
        ui.layerLoading = new GameObject("loading").AddComponent<LLoading>();
        ui.layerLoading.gameObject.SetActive(false);

        ui.ShowLoading(true);
        EngineHost.Run(59f, 0.5f);
        // After 59 s the loading layer is still shown. Two more seconds take it past a minute, and
        // it hides itself and logs Close Loading.
        Assert.True(ui.layerLoading.gameObject.activeSelf);
        EngineHost.Run(2f, 0.5f);
        Assert.False(ui.layerLoading.gameObject.activeSelf);
        Assert.Contains("Close Loading", Debug.logs);

        ui.ShowLoading(true);
        ui.HideLoading();
        ui.ShowLoading(false);
        EngineHost.Run(61f, 0.5f);
        // Showing with true, hiding, then showing with false leaves no timer running, so 61 s
        // later the loading layer is still up.
        Assert.True(ui.layerLoading.gameObject.activeSelf);
    }

    [Fact]
    public void FacebookLoginTakesTheTokenFromTheRedirectAndCloses()
    {
        LLoginFacebookPC prefab = Prefab<LLoginFacebookPC>("LLoginFacebookPC");
        prefab.webView = prefab.gameObject.AddComponent<Browser>();
        prefab.gLoading = Child(prefab, "loading");
        prefab.gLoutOutLoading = Child(prefab, "logout");
        LLoginFacebookPC.isLogined = false;
        LLoginFacebookPC.fbSessionKey = null;
        UILayerController ui = Controller(prefab);
        var fb = (LLoginFacebookPC)ui.ShowLayer("LLoginFacebookPC");

        // Init loads the given URL and shows gLoading. The next frame hides both loading objects
        // once the page has loaded.
        fb.Init(null, "https://www.facebook.com/dialog/oauth?client_id=1");
        Assert.Equal("https://www.facebook.com/dialog/oauth?client_id=1", fb.webView.Url);
        Assert.True(fb.gLoading.activeSelf);
        EngineHost.Frame();
        Assert.False(fb.gLoading.activeSelf || fb.gLoutOutLoading.activeSelf);

        fb.webView.LoadURL("https://www.facebook.com/checkpoint/");
        EngineHost.Frame();
        // A redirect that carries no access_token leaves the layer open and the session key unset.
        Assert.True(fb.gameObject.activeSelf);
        Assert.Null(LLoginFacebookPC.fbSessionKey);

        fb.webView.LoadURL("https://www.facebook.com/connect/login_success.html#access_token=ABC&expires_in=5183");
        EngineHost.Frame();
        // The token comes from the access_token fragment parameter. ABC is taken from
        // ABC&expires_in=5183, and after that the layer closes with isLogined still false.
        Assert.Equal("ABC", LLoginFacebookPC.fbSessionKey);
        Assert.False(fb.gameObject.activeSelf || LLoginFacebookPC.isLogined);
        Assert.True(fb.gLoading.activeSelf);

        // Reused after a login of an earlier session: the home page load starts the login again.
        LLoginFacebookPC.isLogined = true;
        Assert.Same(fb, ui.ShowLayer("LLoginFacebookPC"));
        fb.Init(null, "https://www.facebook.com/dialog/oauth?client_id=1");
        // With isLogined true, Init first loads the site's home page. The login dialog URL is
        // loaded only after the next frame.
        Assert.Equal("https://www.facebook.com/", fb.webView.Url);
        EngineHost.Frame();
        Assert.Equal("https://www.facebook.com/dialog/oauth?client_id=1", fb.webView.Url);
    }

    /// <summary>
    /// Builds a GameConfig with the two slot URLs and two cookie domains, then shows an LWebViewPC
    /// with every field the tests read filled in.
    /// </summary>
    static LWebViewPC SlotPC()
    {
        GameConfig config = new GameObject("config").AddComponent<GameConfig>();
        config.allLink = new AllLinkSetting { slopen = Slopen, slclose = Slclose, domainot = "ot.local", domainslot = "slot.local" };
        LWebViewPC prefab = Prefab<LWebViewPC>("LWebViewPC");
        prefab.webView = prefab.gameObject.AddComponent<Browser>();
        prefab.txtTitle = prefab.gameObject.AddComponent<Text>();
        prefab.gLoading = Child(prefab, "loading");
        prefab.gContent = Child(prefab, "content");
        prefab.gButtonChoiThat = Child(prefab, "real");
        prefab.gButtonChoiThu = Child(prefab, "try");
        prefab.rectWeb = Child(prefab, "web").GetComponent<RectTransform>();
        return (LWebViewPC)Controller(prefab).ShowLayer("LWebViewPC");
    }

    [Fact]
    public void PcWebViewLoadsPagesAndSlotModesAndResetsOnHide()
    {
        LWebViewPC web = SlotPC();
        web.Init("http://127.0.0.1/news", "News");
        Assert.Equal("News", web.txtTitle.text);
        Assert.True(web.gLoading.activeSelf);
        EngineHost.Frame();
        Assert.False(web.gLoading.activeSelf);

        web.InitGameSlot("http://127.0.0.1/slot?m=", "Slot", true);
        // The boolean picks the mode appended to the URL: true gives m=0 and shows
        // gButtonChoiThat, false gives m=1 and shows gButtonChoiThu.
        Assert.Equal("http://127.0.0.1/slot?m=0", web.webView.Url);
        Assert.True(web.gButtonChoiThat.activeSelf && !web.gButtonChoiThu.activeSelf);
        web.ButtonChangeGameClickListener(false);
        // A switch requested while the page is still loading is ignored, so the URL stays at m=0.
        // After a frame, the same call moves to m=1 and swaps the buttons.
        Assert.Equal("http://127.0.0.1/slot?m=0", web.webView.Url);
        EngineHost.Frame();
        web.ButtonChangeGameClickListener(false);
        Assert.Equal("http://127.0.0.1/slot?m=1", web.webView.Url);
        Assert.True(web.gButtonChoiThu.activeSelf && !web.gButtonChoiThat.activeSelf);

        web.Close();
        Assert.False(web.gameObject.activeSelf || web.gButtonChoiThat.activeSelf || web.gButtonChoiThu.activeSelf);
        // Closing the layer resets it for its next use: both mode buttons hidden, title cleared,
        // gLoading shown again.
        Assert.Equal("", web.txtTitle.text);
        Assert.True(web.gLoading.activeSelf);
    }

    [Fact]
    public void PcFirstLoadSetsTheSlotCookiesAndClosesOnlyForAUserWithAToken()
    {
        Database.Instance.userPlayingInfo = null;
        Database.Instance.gameToken = "TOKEN";
        LWebViewPC web = SlotPC();
        web.webView.EvalJS("document.cookie='s=old;domain=slot.local;path=/';", "scripted command");
        web.InitFirst();
        // With no userPlayingInfo, InitFirst clears every cookie, including the one set by the
        // script above. It also hides gContent, moves rectWeb up to y 4000 and loads Slopen.
        Assert.Empty(web.webView.CookieManager.cookies);
        Assert.False(web.gContent.activeSelf);
        Assert.Equal(4000f, web.rectWeb.localPosition.y);
        EngineHost.Frame();
        Assert.Equal(Slopen, web.webView.Url);
        Database.Instance.userPlayingInfo = new UserPlayingInfo();
        Database.Instance.gameToken = "";
        web.InitFirst();
        EngineHost.Frame();
        Assert.Equal(Slopen, web.webView.Url);
        // A user with an empty gameToken still gets Slopen, and the layer stays open.
        Assert.True(web.gameObject.activeSelf);

        Database.Instance.gameToken = "TOKEN";
        web.InitFirst();
        EngineHost.Frame();
        Assert.Equal(Slclose, web.webView.Url);
        // With a user and a token, the next frame loads Slclose and sets three cookies. One is
        // selectedLanguage on the page's host, one is ot on domainot, and one carries the token on
        // domainslot. One more frame closes the layer.
        Assert.Equal(new[] { "selectedLanguage=vi-VN@127.0.0.1", "ot=1@ot.local", "s=TOKEN@slot.local" },
            web.webView.CookieManager.cookies.Select(c => c.name + "=" + c.value + "@" + c.domain));
        EngineHost.Frame();
        Assert.False(web.gameObject.activeSelf);
    }

    [Fact]
    public void MobileWebViewOpensPagesSlotModesAndHtml()
    {
        LWebView prefab = Prefab<LWebView>("LWebView");
        prefab.webView = prefab.gameObject.AddComponent<UniWebView>();
        prefab.txtTitle = prefab.gameObject.AddComponent<Text>();
        prefab.gLoading = Child(prefab, "loading");
        prefab.gButtonChoiThat = Child(prefab, "real");
        prefab.gButtonChoiThu = Child(prefab, "try");
        prefab.tranContain = Child(prefab, "contain").GetComponent<RectTransform>();
        prefab.tranContain.sizeDelta = new Vector2(1920, 1080);
        prefab.tranBackground = Child(prefab, "background").GetComponent<RectTransform>();
        UILayerController ui = Controller(prefab);

        // The static ShowWebView finds the controller's LWebView itself; the test then fetches
        // that instance from the controller's children.
        LWebView.ShowWebView("http://127.0.0.1/news", "News", true);
        LWebView web = ui.GetComponentInChildren<LWebView>();
        Assert.Equal("http://127.0.0.1/news", web.webView.Url);
        Assert.True(web.webView.Shown && web.gLoading.activeSelf);
        Assert.Equal("News", web.txtTitle.text);
        Assert.Equal(new Vector3(0, 0, 90), web.tranBackground.localEulerAngles);
        // Passing true rotates the background by 90 degrees and swaps the container's width and
        // height, so 1920 by 1080 becomes 1080 by 1920.
        Assert.Equal(new Vector2(1080, 1920), web.tranBackground.sizeDelta);
        EngineHost.Frame();
        Assert.False(web.gLoading.activeSelf);
        web.Close();

        web.tranBackground.localEulerAngles = Vector3.zero;
        LWebView.ShowWebView("http://127.0.0.1/help", "Help", false);
        // Passing false leaves the background rotation as it was.
        Assert.Equal(Vector3.zero, web.tranBackground.localEulerAngles);
        web.Close();

        LWebView.ShowGameSlot("http://127.0.0.1/slot?m=", "Slot", false);
        Assert.True(web.gameObject.activeSelf);
        Assert.Equal("http://127.0.0.1/slot?m=1", web.webView.Url);
        Assert.True(web.gButtonChoiThu.activeSelf && !web.gButtonChoiThat.activeSelf);
        web.ButtonChangeGameClickListener(true);
        // As on PC, a mode switch during loading is ignored. Here false started at m=1, and the
        // switch after a frame goes to m=0.
        Assert.Equal("http://127.0.0.1/slot?m=1", web.webView.Url);
        EngineHost.Frame();
        web.ButtonChangeGameClickListener(true);
        Assert.Equal("http://127.0.0.1/slot?m=0", web.webView.Url);
        Assert.True(web.gButtonChoiThat.activeSelf);
        web.Close();

        LWebView.ShowHtml("<p>hi</p>", "Html");
        // ShowHtml hands the markup to the web view as HTML rather than a URL, and sets the title.
        Assert.Equal("<p>hi</p>", web.webView.Html);
        Assert.Equal("Html", web.txtTitle.text);
    }
}
