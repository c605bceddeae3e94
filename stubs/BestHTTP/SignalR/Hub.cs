// Stands in for BestHTTP's SignalR hub (working replacement): On hands the server's calls to a
// callback, Call invokes a hub method; both reach the code on the host's frame.
using System;
using System.Collections.Generic;
using System.Text.Json;
using BestHTTP.SignalR.Messages;
using Microsoft.AspNetCore.SignalR.Client;
using UnityEngine;

namespace BestHTTP.SignalR.Hubs
{
    public delegate void OnMethodCallCallbackDelegate(Hub hub, MethodCallMessage methodCall);
    public delegate void OnMethodResultDelegate(Hub hub, ClientMessage originalMessage, ResultMessage result);
    public delegate void OnMethodFailedDelegate(Hub hub, ClientMessage originalMessage, FailureMessage error);
    public delegate void OnMethodProgressDelegate(Hub hub, ClientMessage originalMessage, ProgressMessage progress);

    public class Hub
    {
        public string Name { get; private set; }

        private readonly Dictionary<string, OnMethodCallCallbackDelegate> methods = new Dictionary<string, OnMethodCallCallbackDelegate>();
        private HubConnection client;

        public Hub(string name)
        {
            this.Name = name;
        }

        public void On(string method, OnMethodCallCallbackDelegate callback)
        {
            if (!methods.ContainsKey(method) && client != null)
                Listen(method);
            methods[method] = callback;
        }

        public void Call(string method, params object[] args)
        {
            Call(method, null, null, null, args);
        }

        public void Call(string method, OnMethodResultDelegate onResult, params object[] args)
        {
            Call(method, onResult, null, null, args);
        }

        public void Call(string method, OnMethodResultDelegate onResult, OnMethodFailedDelegate onFailed, params object[] args)
        {
            Call(method, onResult, onFailed, null, args);
        }

        // ASP.NET Core SignalR reports no progress of an invocation, so onProgress is never called.
        public async void Call(string method, OnMethodResultDelegate onResult, OnMethodFailedDelegate onFailed, OnMethodProgressDelegate onProgress, params object[] args)
        {
            var msg = new ClientMessage(this, method, args);
            try
            {
                if (client == null)
                    throw new InvalidOperationException("The hub's connection was never opened.");
                object value = ToObject(await client.InvokeCoreAsync(method, typeof(JsonElement), args));
                EngineHost.Post(() => { if (onResult != null) onResult(this, msg, new ResultMessage(value)); });
            }
            catch (Exception e)
            {
                EngineHost.Post(() => { if (onFailed != null) onFailed(this, msg, new FailureMessage(e.Message)); });
            }
        }

        internal void Bind(HubConnection client)
        {
            this.client = client;
            foreach (var method in methods.Keys)
                Listen(method);
        }

        // The server's calls to the client carry one argument.
        private void Listen(string method)
        {
            client.On(method, new[] { typeof(JsonElement) }, (args, state) => Connection.Post(() =>
                methods[method](this, new MethodCallMessage(Name, method, Array.ConvertAll(args, ToObject)))), null);
        }

        private static object ToObject(object json)
        {
            if (!(json is JsonElement e))
                return json;
            long l;
            switch (e.ValueKind)
            {
                case JsonValueKind.Null: return null;
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.String: return e.GetString();
                // Whole JSON numbers come back as long and others as double, with objects and
                // arrays as raw JSON text. BestHTTP's decoder gives double for every number and
                // Dictionary or List values for objects and arrays.
                case JsonValueKind.Number: return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
                default: return e.GetRawText();
            }
        }
    }
}
