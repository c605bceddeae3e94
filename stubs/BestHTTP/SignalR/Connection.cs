// Stands in for BestHTTP's SignalR connection (working replacement) over
// Microsoft.AspNetCore.SignalR.Client: one hub a connection, found at the connection's url followed
// by the hub's name; every event reaches the code on the host's frame.
using System;
using System.Threading.Tasks;
using BestHTTP.SignalR.Hubs;
using Microsoft.AspNetCore.SignalR.Client;
using UnityEngine;

namespace BestHTTP.SignalR
{
    public enum ConnectionStates
    {
        Initial,
        Connecting,
        Connected,
        Reconnecting,
        Closed,
    }

    public enum RequestTypes
    {
        Connect,
    }

    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);

    public class Connection
    {
        public Uri Uri { get; private set; }
        public ConnectionStates State { get; private set; }

        public event Action<Connection> OnConnected, OnClosed, OnReconnecting, OnReconnected;
        public event Action<Connection, string> OnError;
        public event Action<Connection, ConnectionStates, ConnectionStates> OnStateChanged;
        // ASP.NET Core SignalR carries hub messages only, so this is never raised.
        public event Action<Connection, object> OnNonHubMessage;
        public OnPrepareRequestDelegate RequestPreparator;

        private readonly Hub hub;
        private HubConnection client;

        public Connection(Uri uri, Hub hub)
        {
            this.Uri = uri;
            this.hub = hub;
        }

        public void Open()
        {
            if (client == null)
            {
                // This stub appends the hub's name to the url path, whereas BestHTTP's connection
                // keeps the url as given and names its hubs in the connectionData query of classic
                // SignalR.
                var req = new HTTPRequest(new Uri(Uri.AbsoluteUri.TrimEnd('/') + "/" + hub.Name));
                // Called once, with Connect, for the single hub request, whereas BestHTTP calls
                // the preparator for every request the connection makes.
                if (RequestPreparator != null)
                    RequestPreparator(this, req, RequestTypes.Connect);
                client = new HubConnectionBuilder()
                    .WithUrl(req.Uri, o => { foreach (var h in req.headers) o.Headers[h.Key] = h.Value; })
                    .WithAutomaticReconnect()
                    .Build();
                client.Closed += e => Post(() =>
                {
                    if (e != null && OnError != null)
                        OnError(this, e.Message);
                    Raise(ConnectionStates.Closed, OnClosed);
                });
                client.Reconnecting += e => Post(() => Raise(ConnectionStates.Reconnecting, OnReconnecting));
                client.Reconnected += id => Post(() => Raise(ConnectionStates.Connected, OnReconnected));
                hub.Bind(client);
            }
            EngineHost.Post(() => Raise(ConnectionStates.Connecting, null));
            Start(client);
        }

        public void Close()
        {
            if (client != null)
                client.StopAsync();
        }

        private async void Start(HubConnection c)
        {
            try
            {
                await c.StartAsync();
                EngineHost.Post(() => Raise(ConnectionStates.Connected, OnConnected));
            }
            catch (Exception e)
            {
                EngineHost.Post(() =>
                {
                    if (OnError != null)
                        OnError(this, e.Message);
                    Raise(ConnectionStates.Closed, null);
                });
            }
        }

        private void Raise(ConnectionStates state, Action<Connection> handler)
        {
            var old = State;
            State = state;
            if (old != state && OnStateChanged != null)
                OnStateChanged(this, old, state);
            if (handler != null)
                handler(this);
        }

        internal static Task Post(Action action)
        {
            EngineHost.Post(action);
            return Task.CompletedTask;
        }
    }
}
