/*
 * Manages a BestHTTP Socket.IO connection: SIOSInit builds the manager with auto-connect off,
 * picks the default or a named socket, registers handlers and opens the connection. The error,
 * connect and disconnect handlers pass their arguments to Lua through xlua when it is set. While
 * connected, a coroutine emits pingpong every 10 seconds, and both disconnect paths stop it and
 * clear isConnected.
 */
using UnityEngine;
using BestHTTP.SocketIO;

using Newtonsoft.Json.Linq;
using System.Collections;
using BestHTTP.SocketIO.Events;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class UILayerSocketIO : UILayer
{
    [Space(30)]
    public string url = "";
    public string socketName = "";

    public SocketManager _manager;
    public Socket _socket;

    public bool isConnected = false;

    public void ApplicationQuit() {
        if (isConnected) {
            SIOSDisconnect();
        }
    }

    public void SIOSInit(string url, string socketName) {
        this.url = url;

        var options = new SocketOptions();
        // Auto-connect is off so the connection starts only at Open below, after the listeners are
        // registered.
        options.AutoConnect = false;

        _manager = new SocketManager(new System.Uri(url), options);

        // An empty name selects the manager's default socket.
        if (string.IsNullOrEmpty(socketName)) {
            _socket = _manager.Socket;
        } else {
            _socket = _manager.GetSocket(socketName);
        }

        SIOSAddListener();

        _manager.Open();
    }

    public void SIOSAddListener() {
        // Returns early until SIOSInit has created the manager and socket.
        if (_manager == null || _socket == null) {
            return;
        }

        _socket.On(SocketIOEventTypes.Error, new SocketIOCallback(OnError));
        _socket.On(SocketIOEventTypes.Connect, new SocketIOCallback(OnConnect));
        _socket.On(SocketIOEventTypes.Disconnect, new SocketIOCallback(OnDisconnect));

        if (xlua != null) {
            xlua.InvokeLua("SIOSAddListener");
        }
    }

    public void SIOSDisconnect() {
        // Stops the ping loop before the socket is closed.
        StopAllCoroutines();

        _socket.Off();
        _manager.Close();
        // The listeners are gone, so OnDisconnect will not clear this.
        isConnected = false;
    }

    IEnumerator IEPingPong() {
        // Runs until coroutines are stopped; the first ping goes out 10 seconds after connecting.
        while (true) {
            yield return new WaitForSeconds(10);
            SocketCall("pingpong");
        }
    }

    public void OnConnect(Socket socket, Packet packet, params object[] args) {
        isConnected = true;

        StartCoroutine(IEPingPong());

        if (xlua != null) {
            xlua.InvokeLua("OnSIOSConnect", socket, packet, args);
        }
    }

    public void OnDisconnect(Socket socket, Packet packet, params object[] args) {
        isConnected = false;

        StopAllCoroutines();

        if (xlua != null) {
            xlua.InvokeLua("OnSIOSDisconnect", socket, packet, args);
        }
    }

    public void OnError(Socket socket, Packet packet, params object[] args) {
        if (xlua != null) {
            xlua.InvokeLua("OnSIOSError", socket, packet, args);
        }
    }
    
    public void SocketCall(string method, params object[] args)
    {
        // Emits without an acknowledgement; SocketCallWithCallback passes an ack callback instead.
        _socket.Emit(method, args);
    }
    public void SocketCallWithCallback(string method, SocketIOAckCallback callback, params object[] args)
    {
        _socket.Emit(method, callback, args);
    }
}
