// Stand-in for BestHTTP's Socket.IO socket (working replacement over the SocketIOClient package).
// Events and acks come in on SocketIOClient's threads and reach the handlers on the host's frame
// through EngineHost.Post, as BestHTTP delivers them on Unity's main thread. Event data arrive as
// string, double, bool, null, or a Newtonsoft JToken for objects and arrays.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using BestHTTP.SocketIO.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketIOClient;
using Client = SocketIOClient.SocketIO;
using UnityEngine;

namespace BestHTTP.SocketIO
{
    public class Socket
    {
        private readonly Client client;
        private readonly Dictionary<string, List<SocketIOCallback>> handlers = new Dictionary<string, List<SocketIOCallback>>();

        internal Socket(Client client)
        {
            this.client = client;
            client.OnConnected += (sender, e) => Raise("connect");
            client.OnDisconnected += (sender, reason) => Raise("disconnect", reason);
            // Error handlers get a plain string here (the reconnect error's Message below), where
            // BestHTTP hands them its own Error object.
            client.OnError += (sender, error) => Raise("error", error);
            client.OnReconnectError += (sender, error) => Raise("error", error.Message);
            client.OnAny((name, response) => Raise(name, Args(response)));
        }

        public void On(SocketIOEventTypes type, SocketIOCallback callback)
        {
            On(type.ToString().ToLowerInvariant(), callback);
        }

        public void On(string eventName, SocketIOCallback callback)
        {
            List<SocketIOCallback> list;
            if (!handlers.TryGetValue(eventName, out list))
            {
                handlers[eventName] = list = new List<SocketIOCallback>();
            }
            list.Add(callback);
        }

        public void Off()
        {
            handlers.Clear();
        }

        /// <summary>
        /// Returns nothing here, while BestHTTP's Emit returns the Socket so that calls can be
        /// chained.
        /// </summary>
        public void Emit(string eventName, params object[] args)
        {
            client.EmitAsync(eventName, Data(args));
        }

        public void Emit(string eventName, SocketIOAckCallback callback, params object[] args)
        {
            client.EmitAsync(eventName, response =>
            {
                object[] result = Args(response);
                // The ack callback, like the event handlers in Raise, gets a newly made Packet
                // rather than the packet that arrived as in BestHTTP, so only the args carry the
                // reply.
                EngineHost.Post(() => callback(this, new Packet(), result));
            }, Data(args));
        }

        internal void Connect()
        {
            client.ConnectAsync();
        }

        internal void Close()
        {
            client.DisconnectAsync().ContinueWith(t => client.Dispose());
        }

        private void Raise(string eventName, params object[] args)
        {
            EngineHost.Post(() =>
            {
                List<SocketIOCallback> list;
                if (handlers.TryGetValue(eventName, out list))
                {
                    foreach (SocketIOCallback callback in list.ToArray())
                    {
                        callback(this, new Packet(), args);
                    }
                }
            });
        }

        private static object[] Data(object[] args)
        {
            return (args ?? new object[0]).Select(a => (object)JsonDocument.Parse(JsonConvert.SerializeObject(a)).RootElement).ToArray();
        }

        private static object[] Args(SocketIOResponse response)
        {
            var args = new object[response.Count];
            for (int i = 0; i < args.Length; i++)
            {
                JsonElement value = response.GetValue(i);
                switch (value.ValueKind)
                {
                    case JsonValueKind.String: args[i] = value.GetString(); break;
                    case JsonValueKind.Number: args[i] = value.GetDouble(); break;
                    case JsonValueKind.True: args[i] = true; break;
                    case JsonValueKind.False: args[i] = false; break;
                    case JsonValueKind.Object:
                    case JsonValueKind.Array: args[i] = JToken.Parse(value.GetRawText()); break;
                }
            }
            return args;
        }
    }
}
