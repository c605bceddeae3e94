/*
 * A UILayer that owns one SignalR connection to a single hub and passes every connection event on
 * to Lua. Each C# handler first updates isConnected where that applies, then calls the xlua
 * function of the matching name when xlua is set. SRSInit builds the Connection, hooks the C# and
 * Lua handlers and opens it. The HubCall methods let Lua invoke server methods with whichever
 * result, failure and progress callbacks it needs.
 */
using UnityEngine;
using BestHTTP;
using BestHTTP.SignalR;
using BestHTTP.SignalR.Hubs;

public class UILayerSignalR : UILayer
{
    [Space(30)]
    public string url = "";
    public string hubName = "";

    /// <summary>
    /// Both fields stay null until SRSInit runs. HubCall and SRSDisconnect use them without a null
    /// check, so they need SRSInit to run first.
    /// </summary>
    public Connection _srs;
    public Hub _hub;

    /// <summary>
    /// True from OnConnected or OnReconnected until OnClosed or OnReconnecting; ApplicationQuit
    /// reads it to decide whether to close.
    /// </summary>
    public bool isConnected = false;

    public void ApplicationQuit() {
        if (isConnected) {
            SRSDisconnect();
        }
    }

    public void SRSInit(string url, string hubNames) {
        // The name becomes a fresh Hub with no handlers; Lua adds them in SRSRegisterHubFunction.
        SRSInit(url, new Hub(hubNames));
    }

    public void SRSInit(string url, Hub hub) {
        this.url = url;
        this.hubName = hub.Name;

        _hub = hub;
        // The url is used as given, and a string that is not an absolute URI makes System.Uri
        // throw before any connection exists.
        _srs = new Connection(new System.Uri(url), _hub);

        // Listeners and hub functions are attached before Open, so no event is missed.
        SRSAddListener();
        SRSRegisterHubFunction();

        _srs.Open();
    }

    public void SRSAddListener() {
        if (_srs == null) {
            return;
        }

        _srs.OnConnected += OnConnected;
        _srs.OnClosed += OnClosed;
        _srs.OnError += OnError;
        _srs.OnReconnecting += OnReconnecting;
        _srs.OnReconnected += OnReconnected;
        _srs.OnStateChanged += OnStateChanged;
        _srs.OnNonHubMessage += OnNonHubMessage;
        // RequestPreparator is a plain delegate, not an event, so this assignment replaces any
        // preparator set before it.
        _srs.RequestPreparator = RequestPreparator;

        if (xlua != null) {
            xlua.InvokeLua("SRSAddListener");
        }
    }

    /// <summary>
    /// The script registers the server's calls it handles here, with _hub:On(method, function).
    /// </summary>
    public void SRSRegisterHubFunction() {
        if (_hub != null && xlua != null) {
            xlua.InvokeLua("SRSRegisterHubFunction");
        }
    }

    public void SRSRemoveListener() {
        if (_srs == null) {
            return;
        }

        _srs.OnConnected -= OnConnected;
        _srs.OnClosed -= OnClosed;
        _srs.OnError -= OnError;
        _srs.OnReconnecting -= OnReconnecting;
        _srs.OnReconnected -= OnReconnected;
        _srs.OnStateChanged -= OnStateChanged;
        _srs.OnNonHubMessage -= OnNonHubMessage;
        // This is cleared rather than unsubscribed because it holds a single delegate.
        _srs.RequestPreparator = null;

        if (xlua != null) {
            xlua.InvokeLua("SRSRemoveListener");
        }
    }

    public void SRSDisconnect() {
        // isConnected is not reset here; it turns false only when the OnClosed event arrives.
        _srs.Close();
    }

    public void OnConnected(Connection newConnection) {
        isConnected = true;

        if (xlua != null) {
            xlua.InvokeLua("OnSRSConnected", newConnection);
        }
    }

    public void OnClosed(Connection newConnection) {
        isConnected = false;

        if (xlua != null) {
            xlua.InvokeLua("OnSRSClosed", newConnection);
        }
    }

    public void OnError(Connection conenction, string error) {
        if (xlua != null) {
            xlua.InvokeLua("OnSRSError", conenction, error);
        }
    }

    public void OnReconnecting(Connection connection) {
        // A reconnecting connection counts as not connected, so ApplicationQuit will not close it
        // in the middle of a reconnect.
        isConnected = false;

        if (xlua != null) {
            xlua.InvokeLua("OnSRSReconnecting", connection);
        }
    }

    public void OnReconnected(Connection connection) {
        isConnected = true;

        if (xlua != null) {
            xlua.InvokeLua("OnSRSReconnected", connection);
        }
    }

    public void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState) {
        if (xlua != null) {
            xlua.InvokeLua("OnSRSStateChanged", connection, oldState, newState);
        }
    }

    public void OnNonHubMessage(Connection connection, object json) {
        if (xlua != null) {
            xlua.InvokeLua("OnSRSNonHubMessage", connection, json);
        }
    }

    /// <summary>
    /// Runs before the connection is made; the script may add headers with req:SetHeader(name, value).
    /// </summary>
    public void RequestPreparator(Connection connection, HTTPRequest req, RequestTypes type) {
        if (xlua != null) {
            xlua.InvokeLua("RequestPreparator", connection, req, type);
        }
    }

    /// <summary>
    /// Fire-and-forget: no result or failure reaches the caller.
    /// </summary>
    public void HubCall(string methodName, params object[] parameters) {
        _hub.Call(methodName, parameters);
    }

    /// <summary>
    /// These overloads differ only in which callbacks Lua passes; the parameters that follow are
    /// sent as the method's arguments.
    /// </summary>
    public void HubCallWithDone(string methodName, OnMethodResultDelegate onResult, params object[] parameters) {
        _hub.Call(methodName, onResult, parameters);
    }

    public void HubCallWithDoneFail(string methodName, OnMethodResultDelegate onResult, OnMethodFailedDelegate onFail, params object[] parameters) {
        _hub.Call(methodName, onResult, onFail, parameters);
    }

    public void HubCallWithAll(string methodName, OnMethodResultDelegate onResult, OnMethodFailedDelegate onFail, OnMethodProgressDelegate onProgress, params object[] parameters) {
        _hub.Call(methodName, onResult, onFail, onProgress, parameters);
    }
}
