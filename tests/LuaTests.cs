/*
 * Checks the XLua bridge: scripts attached through XOLuaBehaviour, UILayer lifecycle hooks,
 * pointer events, bound C# types, coroutines and errors crossing in both directions. Every test
 * shares XOLuaEnvironment.Env, so the constructor resets the host and redefines the global events
 * string and the note function. Tests then compare the semicolon-separated trace from Events with
 * the expected calls. Behaviour attaches a script while its object is inactive, Prefab builds an
 * inactive layer prefab with canvas parts, and Controller makes a UILayerController that knows
 * only that prefab.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;
using XOLua;
using Xunit;
using ZenFulcrum.EmbeddedBrowser;

public class LuaTests
{
    static LuaEnv Env { get { return XOLuaEnvironment.Env; } }

    // Scripts call note(...) to leave a trace the tests read back from the Lua globals.
    public LuaTests()
    {
        EngineHost.Reset();
        // note converts every argument with tostring (table.pack keeps nils through n), joins them
        // with spaces and ends each entry with a semicolon.
        Env.DoString(@"events = ''
function note(...)
    local t = table.pack(...)
    for i = 1, t.n do t[i] = tostring(t[i]) end
    events = events .. table.concat(t, ' ') .. ';'
end");
    }

    static string Events() { return Env.Global.Get<string>("events"); }

    static XOLuaBehaviour Behaviour(string script, GameObject go = null)
    {
        go = go ?? new GameObject("lua");
        bool active = go.activeSelf;
        // The script is assigned while the object is inactive, so it is in place before any enable
        // callback runs; the earlier active state is then restored.
        go.SetActive(false);
        XOLuaBehaviour lua = go.AddComponent<XOLuaBehaviour>();
        lua.luaScript = new TextAsset(script);
        go.SetActive(active);
        return lua;
    }

    static T Prefab<T>(string name, string script) where T : UILayer
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.AddComponent<Canvas>();
        go.AddComponent<GraphicRaycaster>();
        go.AddComponent<CanvasScaler>();
        T layer = go.AddComponent<T>();
        // A null script leaves the layer without xlua.
        if (script != null)
            layer.xlua = Behaviour(script, go);
        return layer;
    }

    static UILayerController Controller(UILayer prefab)
    {
        UILayerController ui = new GameObject("UI").AddComponent<UILayerController>();
        ui.layerPrefabs = new List<UILayer> { prefab };
        return ui;
    }

    /// <summary>
    /// The body notes run together with whether self exposes luaScript, then defines every hook to
    /// note its name and arguments. InitLayer also reports math.type of ratio, which is float here.
    /// </summary>
    const string LayerScript = @"
note('run', self.luaScript ~= nil)
function InitLayer(key, ratio) note('InitLayer', key, math.type(ratio)) end
for _, name in ipairs({ 'StartLayer', 'ShowLayer', 'EnableLayer', 'BeforeClose', 'Close', 'BeforeHideLayer', 'DisableLayer', 'HideLayer', 'OnLayerCloseDone' }) do
    _ENV[name] = function(...) note(name, ...) end
end";

    [Fact]
    public void LayerLifecycleReachesItsScript()
    {
        UILayerController ui = Controller(Prefab<UILayer>("A", LayerScript));
        // The first ShowLayer builds A and runs InitLayer through EnableLayer. ReloadLayer adds
        // nothing to the trace, and Close runs the chain up to OnLayerCloseDone.
        UILayer layer = ui.ShowLayer("A");
        layer.ReloadLayer();
        layer.Close();
        Assert.Equal("run true;InitLayer A float;StartLayer;ShowLayer;EnableLayer;BeforeClose;Close;BeforeHideLayer;DisableLayer;HideLayer;OnLayerCloseDone;", Events());

        // A second ShowLayer returns the same instance and repeats InitLayer, ShowLayer and
        // EnableLayer, but neither the body nor StartLayer.
        Assert.Same(layer, ui.ShowLayer("A"));
        Assert.EndsWith("OnLayerCloseDone;InitLayer A float;ShowLayer;EnableLayer;", Events());
    }

    [Fact]
    public void PointerEventsAndTheFacebookLoginReachTheScript()
    {
        XOLuaBehaviour lua = Behaviour(@"
function OnPointerDown(data) note('down', data.position.x) end
function OnPointerUp(data) note('up', data.position.y) end
function OnFacebookWebViewResult(token) note('token', token) end
function Login(layer) layer:Init(self, 'https://www.facebook.com/dialog/oauth') end");
        GameObject go = new GameObject("card");
        go.SetActive(false);
        CardItem card = go.AddComponent<CardItem>();
        card.imgCard = go.AddComponent<Image>();
        CardItemEvent cardEvent = go.AddComponent<CardItemEvent>();
        cardEvent.card = card;
        cardEvent.xlua = lua;
        // The script defines no OnPointerEnter, so only down and up appear, with the coordinates
        // printed as floats.
        var data = new PointerEventData { position = new Vector2(3, 4) };
        cardEvent.OnPointerDown(data);
        cardEvent.OnPointerEnter(data);
        cardEvent.OnPointerUp(data);
        Assert.Equal("down 3.0;up 4.0;", Events());

        // The login layer gets a web view, two loading objects and allowDestroy; isLogined is
        // static and is cleared so the flow starts logged out.
        LLoginFacebookPC prefab = Prefab<LLoginFacebookPC>("FB", null);
        prefab.webView = prefab.gameObject.AddComponent<Browser>();
        prefab.gLoading = new GameObject("loading");
        prefab.gLoutOutLoading = new GameObject("logout");
        prefab.gLoading.transform.SetParent(prefab.transform);
        prefab.gLoutOutLoading.transform.SetParent(prefab.transform);
        prefab.allowDestroy = true;
        LLoginFacebookPC.isLogined = false;
        UILayerController ui = Controller(prefab);
        var fb = (LLoginFacebookPC)ui.ShowLayer("FB");
        // Login passes the layer its dialog address. Loading the success address with a token in
        // its fragment makes the layer hand that token to OnFacebookWebViewResult and set
        // isLogined.
        lua.InvokeLua("Login", fb);
        EngineHost.Frame();
        fb.webView.LoadURL("https://www.facebook.com/connect/login_success.html#access_token=ABC&expires_in=5");
        EngineHost.Frame();
        Assert.EndsWith("token ABC;", Events());
        Assert.True(LLoginFacebookPC.isLogined);

        // Shown again, Init first clears the cookies and opens the site root, and after a frame it
        // moves on to the dialog address.
        fb = (LLoginFacebookPC)ui.ShowLayer("FB");
        fb.webView.EvalJS("document.cookie='c_user=42;domain=.facebook.com;path=/'", "");
        lua.InvokeLua("Login", fb);
        Assert.Empty(fb.webView.CookieManager.cookies);
        Assert.Equal("https://www.facebook.com/", fb.webView.Url);
        EngineHost.Frame();
        Assert.Equal("https://www.facebook.com/dialog/oauth", fb.webView.Url);
    }

    [Fact]
    public void ScriptsRunOnceEachInItsOwnTable()
    {
        // Each script lives in its own table, so the two Who functions stay apart and neither
        // reaches the globals. late gets its script after AddComponent and runs the body once, on
        // its first InvokeLua and before the call; an unknown function name is ignored.
        XOLuaBehaviour a = Behaviour("note('a') function Who() note('A') end");
        XOLuaBehaviour late = new GameObject("late").AddComponent<XOLuaBehaviour>();
        late.luaScript = new TextAsset("note('late') function Who(x) note('L', x) end");
        late.InvokeLua("Who", 1);
        a.InvokeLua("Who");
        a.InvokeLua("Missing");
        late.InvokeLua("Who", "two");
        Assert.Equal("a;late;L 1;A;L two;", Events());
        Assert.Null(Env.Global.Get<LuaFunction>("Who"));
    }

    [Fact]
    public void LuaCallsTheGivenBindings()
    {
        // A leftover folder is removed so the file checks start from nothing.
        string dir = FileHelper.GetPath("luatest");
        if (Directory.Exists(dir))
            Directory.Delete(dir, true);
        // The trace covers a text round trip, a three-byte binary copied through a full path, a
        // texture saved and reloaded, and a deletion. It also covers money at 100 + 50 - 30 = 120
        // and then set to 7, IsNewestUpdate against DateTime.MinValue, a default UserPlayingInfo
        // at 0, enum casts, and analytics codes as strings.
        Env.DoString(@"
local F = CS.FileHelper
F.WriteTextToFile('luatest/a.txt', 'hello')
note(F.CheckFileExists('luatest/a.txt'), F.LoadTextFromFile('luatest/a.txt'), F.CheckPathExists(F.GetPath('luatest')))
F.WriteBinaryToFile('luatest/b.bin', '\0\1\2')
F.WriteBinaryToPath(F.GetPath('luatest/c.bin'), F.LoadBinaryFromFile('luatest/b.bin'))
note(#F.LoadBinaryFromFile(F.GetPath('luatest/c.bin')))
local tex = CS.UnityEngine.Texture2D(1, 1)
tex:LoadImage('\137PNG\r\n\26\n\0\0\0\13IHDR\0\0\0\3\0\0\0\2')
F.SaveTextureToFile(tex, F.GetPath('luatest/t.png'))
local back = F.LoadTexture(F.GetPath('luatest/t.png'))
F.DeleteFile('luatest/a.txt')
note(back.width, back.height, F.CheckFileExists('luatest/a.txt'))

local info = CS.UserPlayingInfo(100)
info:IncreaseMoney(50)
info:DecreaseMoney(30)
info.displayName = 'Ann'
note(info.money, info.displayName, info:IsNewestUpdate(CS.System.DateTime.MinValue))
info:UpdateMoney(7)
note(info.money, CS.UserPlayingInfo().money)

local T = CS.LeanTweenType
note(T.__CastFrom('easeOutQuad') == T.easeOutQuad, T.__CastFrom(1) == T.linear, T.linear == T.easeOutQuad)
note(CS.XOAnalyticsCode.PLAY_GAME, CS.XOAnalyticsCode.CLICK_SLOT_QUAYAN, CS.FacebookManager() ~= nil)");
        Assert.Equal("true hello true;3;3 2 false;120.0 Ann true;7.0 0.0;true true false;play_game click_slot_quayan true;", Events());
        Assert.True(File.Exists(Path.Combine(dir, "t.png")));
    }

    [Fact]
    public void ErrorsCrossBetweenLuaAndCSharp()
    {
        // Unmatched constructor arguments, a C# IO exception, bad syntax and a script error() all
        // reach C# as LuaException.
        LuaException e = Assert.Throws<LuaException>(() => Env.DoString("CS.UserPlayingInfo('x', 1)"));
        Assert.Contains("invalid arguments to UserPlayingInfo constructor!", e.Message);
        e = Assert.Throws<LuaException>(() => Env.DoString("CS.FileHelper.LoadTextFromFile('luatest/none.txt')"));
        Assert.StartsWith("c# exception:System.IO.", e.Message);
        Assert.Throws<LuaException>(() => Env.DoString("this is not lua"));
        Assert.Throws<LuaException>(() => Behaviour("function F() error('boom') end").InvokeLua("F"));

        // A Lua error under C# under Lua comes back as a Lua error; pcall catches each kind.
        Env.DoString(@"
local ev = CS.UnityEngine.Events.UnityEvent()
ev:AddListener(function() error('inner') end)
local ok, err = pcall(ev.Invoke, ev)
note(ok, err:find('inner') ~= nil)
note(pcall(CS.LeanTweenType.__CastFrom, 'nope'))
local g = CS.UnityEngine.GameObject('g')
note(pcall(g.SetActive, g, 'x'))");
        Assert.Equal("false true;false invalid string for LeanTweenType!;false invalid arguments to UnityEngine.GameObject.SetActive!;", Events());
    }

    [Fact]
    public void LuaIndexesArraysAndListsFromZero()
    {
        // C# arrays and lists are indexed from 0 in Lua, so index 2 of a two-element array fails,
        // and writes change the C# object.
        Env.DoString(@"
local o = CS.Sfs2X.Entities.Data.SFSObject()
o:PutIntArray('cards', { 4, 9 })
local cards = o:GetIntArray('cards')
cards[1] = cards[0] + 1
note(cards.Length, cards[0], cards[1], (pcall(function() return cards[2] end)))
local picker = CS.UnityEngine.GameObject('picker'):AddComponent(typeof(CS.TestManager))
picker.listTop:Add(3)
picker.listTop[0] = picker.listTop[0] + 4
note(picker.listTop[0])");
        Assert.Equal("2 4 5 false;7;", Events());
        // Adding TestManager from Lua makes it the Instance, and the write through the list is
        // visible here.
        Assert.Equal(new List<int> { 7 }, TestManager.Instance.listTop);
    }

    [Fact]
    public void LuaBuildsAComponentWithAnEventHandlerAndRunsATableAsACoroutine()
    {
        // C# events are subscribed from Lua with '+' and '-', so only the first handler fires on
        // completion. A table with MoveNext and Current runs as a coroutine, waiting 0.5 s per
        // step until MoveNext returns false after its third call.
        Behaviour(@"
local go = CS.UnityEngine.GameObject('counter')
local counter = go:AddComponent(typeof(CS.XOTextIncrease))
counter.txtNum = go:AddComponent(typeof(CS.UnityEngine.UI.Text))
local function removed() note('removed') end
counter:OnRunComplete('+', function() note('done', counter.txtNum.text, counter.numCurrent) end)
counter:OnRunComplete('+', removed)
counter:OnRunComplete('-', removed)
counter:AddNewNum(5000)
local steps = 0
self:StartCoroutine({ MoveNext = function(t)
    steps = steps + 1
    note('step', steps)
    t.Current = CS.UnityEngine.WaitForSeconds(0.5)
    return steps < 3
end })");
        // By 0.3 s only the first step has run. By 3.3 s all three steps and the counter's
        // completion (5000 shown as 5.000) are in the trace.
        EngineHost.Run(0.3f);
        Assert.Equal("step 1;", Events());
        EngineHost.Run(3f);
        Assert.Equal("step 1;step 2;step 3;done 5.000 5000.0;", Events());
    }
}
