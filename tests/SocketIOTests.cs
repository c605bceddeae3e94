// UILayerSocketIO against the Socket.IO stand-in server (stubs/socketio-server, started here
// on a free loopback port; it prints one line per connect, event and disconnect).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using XOLua;
using Xunit;
using Debug = UnityEngine.Debug;

public class SocketIOTests : IDisposable
{
    const string Script = @"
local function layer() return self:GetComponent(typeof(CS.UILayerSocketIO)) end
function SIOSAddListener()
    layer()._socket:On('news', function(socket, packet, args) layer():SocketCall('got', args:GetValue(0)) end)
end
function Ask()
    layer():SocketCallWithCallback('sum', function(socket, packet, args) CS.UnityEngine.Debug.Log('ack ' .. args:GetValue(1)) end, 1, 'two')
end
function OnSIOSConnect(socket, packet, args) CS.UnityEngine.Debug.Log('connect') end
function OnSIOSDisconnect(socket, packet, args) CS.UnityEngine.Debug.Log('disconnect ' .. args:GetValue(0)) end
function OnSIOSError(socket, packet, args) CS.UnityEngine.Debug.Log('error ' .. args:GetValue(0)) end
";
    readonly List<string> lines = new List<string>();
    readonly List<UILayerSocketIO> layers = new List<UILayerSocketIO>();
    readonly Process server;
    readonly string url;

    public SocketIOTests()
    {
        EngineHost.Reset();
        server = Process.Start(new ProcessStartInfo("node", "server.js 0")
        {
            WorkingDirectory = ServerDir(),
            RedirectStandardOutput = true,
        });
        // OutputDataReceived fires on a thread-pool thread, so every access to lines takes the
        // same lock; a null Data marks the end of the stream and is skipped.
        server.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
        server.BeginOutputReadLine();
        Assert.True(Wait(() => Seen("listening ")), "server did not start: npm ci --prefix stubs/socketio-server");
        lock (lines) url = "http://127.0.0.1:" + lines[0].Substring(10) + "/socket.io/";
    }

    public void Dispose()
    {
        foreach (UILayerSocketIO layer in layers)
        {
            // Listeners are detached before the manager closes. Both calls are null-conditional
            // because a layer that was never initialized may have neither object.
            layer._socket?.Off();
            layer._manager?.Close();
        }
        // Kill(true) ends the whole process tree, not just the node process itself.
        server.Kill(true);
        server.Dispose();
        EngineHost.Reset();
    }

    /// <summary>
    /// CallerFilePath fills in the compile-time path of this source file. The server folder
    /// therefore resolves next to the tests folder whatever the working directory is.
    /// </summary>
    static string ServerDir([CallerFilePath] string file = "")
    {
        return Path.Combine(Path.GetDirectoryName(file), "..", "stubs", "socketio-server");
    }

    static bool Wait(Func<bool> done)
    {
        return NetWait.Until(done);
    }

    bool Seen(string line)
    {
        // This is a prefix match, so "connect /" also matches "connect /game". Checks that must
        // tell namespaces apart end the prefix with a space.
        lock (lines) return lines.Exists(l => l.StartsWith(line));
    }

    /// <summary>
    /// With withLua false the layer gets no XOLuaBehaviour, so no script functions exist for it to
    /// call.
    /// </summary>
    UILayerSocketIO Layer(bool withLua = true)
    {
        var go = new GameObject("socket");
        var layer = go.AddComponent<UILayerSocketIO>();
        if (withLua)
        {
            layer.xlua = go.AddComponent<XOLuaBehaviour>();
            layer.xlua.luaScript = new TextAsset(Script);
        }
        layers.Add(layer);
        return layer;
    }

    UILayerSocketIO Connected(string socketName)
    {
        UILayerSocketIO layer = Layer();
        layer.SIOSInit(url, socketName);
        Assert.True(Wait(() => layer.isConnected));
        return layer;
    }

    [Fact]
    public void LayerTalksToTheServerAndLua()
    {
        UILayerSocketIO layer = Connected("");
        Assert.Contains("connect", Debug.logs);
        Assert.True(Wait(() => Seen("connect /")));

        // The "got" line appears only if the server sends "news" back to this client and the Lua
        // listener re-emits its first argument.
        layer.SocketCall("news", "hello");
        Assert.True(Wait(() => Seen("event / got [\"hello\"]")));

        // Ask emits "sum" with 1 and "two" and logs the second argument of the acknowledgement.
        // "ack two" therefore shows the ack carried the arguments back in order.
        layer.xlua.InvokeLua("Ask");
        Assert.True(Wait(() => Debug.logs.Contains("ack two")));
        Assert.True(Wait(() => Seen("event / sum [1,\"two\"]")));

        // Advancing the engine clock lets the layer's periodic pingpong emit happen without
        // waiting in real time.
        EngineHost.Run(10.5f);
        Assert.True(Wait(() => Seen("event / pingpong []")));
    }

    [Fact]
    public void NamedSocketUsesItsNamespace()
    {
        UILayerSocketIO layer = Connected("/game");
        layer.SocketCall("news", "hello");
        Assert.True(Wait(() => Seen("event /game got [\"hello\"]")));
        // The trailing space keeps "connect /game" from matching, so this checks that the default
        // namespace was never joined.
        Assert.False(Seen("connect / "));
    }

    [Fact]
    public void ServerDropRunsOnDisconnectAndStopsPingPong()
    {
        UILayerSocketIO layer = Connected("");
        layer.SocketCall("drop");
        Assert.True(Wait(() => !layer.isConnected));
        Assert.Contains("disconnect io server disconnect", Debug.logs);

        // A live socket in the layer's place would carry a pingpong still running.
        layer._socket = layer._manager.GetSocket("/probe");
        Assert.True(Wait(() => Seen("connect /probe")));
        EngineHost.Run(11f);
        // "done" is sent after the clock has advanced. Once the server has logged it, any pingpong
        // sent earlier on this socket would already be in the output.
        layer._socket.Emit("done");
        Assert.True(Wait(() => Seen("event /probe done")));
        Assert.False(Seen("event /probe pingpong"));
    }

    [Fact]
    public void RefusedConnectionReachesOnError()
    {
        // Binding port 0 and then stopping the listener yields a loopback port with nothing
        // listening, so the connection attempt is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        UILayerSocketIO layer = Layer();
        layer.SIOSInit("http://127.0.0.1:" + port + "/socket.io/", "");
        Assert.True(Wait(() => Debug.logs.Exists(h => h.StartsWith("error "))));
        Assert.False(layer.isConnected);
    }

    [Fact]
    public void DisconnectAndQuitCloseTheLink()
    {
        Connected("").SIOSDisconnect();
        Assert.True(Wait(() => Seen("disconnect / ")));

        Connected("/quit").ApplicationQuit();
        Assert.True(Wait(() => Seen("disconnect /quit ")));

        // Not connected: nothing to close, and listeners need a socket.
        UILayerSocketIO idle = Layer(false);
        idle.ApplicationQuit();
        idle.SIOSAddListener();
    }
}
