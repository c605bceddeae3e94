// UILayerSignalR driven from Lua against the SignalR stand-in server (stubs/SignalRServer),
// hosted here on a free loopback port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BestHTTP.SignalR;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using XOLua;
using Xunit;
using Debug = UnityEngine.Debug;

public class SignalRTests : IDisposable
{
    /// <summary>
    /// Each layer's XOLuaBehaviour runs this script, and Layer replaces the URL token with a quoted
    /// address. Every callback logs a prefixed line with isConnected at that moment, which the
    /// tests find through Logged. On connecting, the script calls Echo for a result, Fail for an
    /// error, and CallBack to make the server invoke the Notify handler registered in
    /// SRSRegisterHubFunction. OnSRSError also calls Echo with a fail handler, so a refused
    /// connection logs both "error" and "fail".
    /// </summary>
    const string Script = @"
local function layer() return self:GetComponent(typeof(CS.UILayerSignalR)) end
local function log(s) CS.UnityEngine.Debug.Log(s) end
function StartLayer() layer():SRSInit(URL, 'gameHub') end
function HideLayer() layer():SRSDisconnect() end
function SRSRegisterHubFunction()
    layer()._hub:On('Notify', function(hub, call) log('notify ' .. call.Arguments:GetValue(0)) end)
end
function OnSRSConnected(connection)
    log('connected ' .. tostring(layer().isConnected))
    layer():HubCallWithDone('Echo', function(hub, msg, result) log('result ' .. result.ReturnValue) end, 'hi')
    layer():HubCallWithDoneFail('Fail', nil, function(hub, msg, e) log('fail ' .. e.ErrorMessage) end, 'boom')
    layer():HubCall('CallBack', 'Notify', 'hello')
end
function OnSRSClosed(connection) log('closed ' .. tostring(layer().isConnected)) end
function OnSRSReconnecting(connection) log('reconnecting ' .. tostring(layer().isConnected)) end
function OnSRSReconnected(connection) log('reconnected ' .. tostring(layer().isConnected)) end
function OnSRSError(connection, error)
    log('error ' .. error)
    layer():HubCallWithAll('Echo', nil, function(hub, msg, e) log('fail ' .. e.ErrorMessage) end, nil, 'x')
end
";
    /// <summary>
    /// Every layer made by Layer is kept here, so Dispose can close each connection.
    /// </summary>
    readonly List<UILayerSignalR> layers = new List<UILayerSignalR>();
    /// <summary>
    /// Not readonly, because ServerDropReconnects replaces the server with a new one.
    /// </summary>
    WebApplication server;
    readonly string url;

    public SignalRTests()
    {
        EngineHost.Reset();
        // Port 0 lets the system choose a free port; url keeps that port, so a restart can reuse
        // it.
        server = SignalRServer.Server.Start("--port=0");
        url = server.Urls.First() + "/signalr";
    }

    public void Dispose()
    {
        // Each connection is closed and awaited until it is Closed or absent, before the server
        // stops and the host is reset.
        layers.ForEach(l => l._srs?.Close());
        Wait(() => layers.TrueForAll(l => l._srs == null || l._srs.State == ConnectionStates.Closed));
        server.StopAsync().Wait();
        ((IDisposable)server).Dispose();
        EngineHost.Reset();
    }

    static bool Wait(Func<bool> done)
    {
        return NetWait.Until(done);
    }

    static bool Logged(string line)
    {
        // A prefix match, since each logged line ends with a value that varies.
        return Debug.logs.Exists(l => l.StartsWith(line));
    }

    UILayerSignalR Layer(string at)
    {
        var go = new GameObject("signalr");
        var layer = go.AddComponent<UILayerSignalR>();
        layer.xlua = go.AddComponent<XOLuaBehaviour>();
        // Plain text replacement; "URL" appears in the script only as this token.
        layer.xlua.luaScript = new TextAsset(Script.Replace("URL", "'" + at + "'"));
        layers.Add(layer);
        return layer;
    }

    UILayerSignalR Connected()
    {
        UILayerSignalR layer = Layer(url);
        layer.StartLayer();
        // The assertion fails if the wait gives up before isConnected turns true.
        Assert.True(Wait(() => layer.isConnected));
        return layer;
    }

    [Fact]
    public void LuaTalksToTheHub()
    {
        UILayerSignalR layer = Connected();
        Assert.True(Wait(() => Logged("result hi") && Logged("fail ") && Logged("notify hello")));
        Assert.Contains("connected true", Debug.logs);
        // The Fail call's error message ends with the server's exception text, "HubException:
        // boom".
        Assert.EndsWith("HubException: boom", Debug.logs.Find(l => l.StartsWith("fail ")));

        layer.HideLayer();
        Assert.True(Wait(() => Logged("closed false")));
    }

    [Fact]
    public void RefusedConnectionReachesOnError()
    {
        // Binding port 0 and then stopping the listener yields a port with nothing listening, so
        // the connection is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        UILayerSignalR layer = Layer("http://127.0.0.1:" + port + "/signalr");
        layer.StartLayer();
        Assert.True(Wait(() => Logged("error ") && Logged("fail ")));
        Assert.False(layer.isConnected);
    }

    [Fact]
    public void ServerDropReconnects()
    {
        UILayerSignalR layer = Connected();
        // Stopped at once: a graceful stop would let the client's first retry in again.
        server.StopAsync(new CancellationToken(true)).Wait();
        ((IDisposable)server).Dispose();
        // During the outage the layer reports reconnecting with isConnected false.
        Assert.True(Wait(() => Logged("reconnecting false")));

        // The server restarts on the port parsed from url, so the client's retries reach it.
        server = SignalRServer.Server.Start("--port=" + new Uri(url).Port);
        Assert.True(Wait(() => Logged("reconnected true") && layer.isConnected));
    }

    [Fact]
    public void QuitClosesAndRemovedListenersHearNothing()
    {
        // ApplicationQuit closes an open connection, which runs OnSRSClosed.
        Connected().ApplicationQuit();
        Assert.True(Wait(() => Logged("closed false")));

        // The log is cleared so the earlier "closed" line cannot satisfy the check below.
        Debug.logs.Clear();
        UILayerSignalR quiet = Connected();
        // With listeners removed, disconnecting still reaches Closed, but no Lua callback logs it.
        quiet.SRSRemoveListener();
        quiet.SRSDisconnect();
        Assert.True(Wait(() => quiet._srs.State == ConnectionStates.Closed));
        Assert.False(Logged("closed"));

        // Never connected: nothing to close.
        Layer(url).ApplicationQuit();
    }
}
