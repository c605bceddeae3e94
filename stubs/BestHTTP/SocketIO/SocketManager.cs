// Stand-in for BestHTTP's Socket.IO manager (working replacement over the SocketIOClient package).
// The Uri's path is the server's Socket.IO path ("/socket.io" when empty); each namespace's socket
// has its own SocketIOClient connection.
using System;
using System.Collections.Generic;
using System.Linq;
using SocketIOClient;
using Client = SocketIOClient.SocketIO;

namespace BestHTTP.SocketIO
{
    public class SocketManager
    {
        private readonly Uri uri;
        private readonly Dictionary<string, Socket> sockets = new Dictionary<string, Socket>();
        private bool isOpen;

        public SocketManager(Uri uri, SocketOptions options)
        {
            this.uri = uri;
            // Only AutoConnect is read from the options; no other SocketOptions setting has any
            // effect in this stub, unlike BestHTTP.
            if (options.AutoConnect)
            {
                Open();
            }
        }

        public Socket Socket
        {
            get { return GetSocket("/"); }
        }

        public Socket GetSocket(string nsp)
        {
            nsp = nsp.StartsWith("/") ? nsp : "/" + nsp;
            Socket socket;
            if (!sockets.TryGetValue(nsp, out socket))
            {
                var options = new SocketIOOptions();
                options.Path = uri.AbsolutePath == "/" ? "/socket.io" : uri.AbsolutePath.TrimEnd('/');
                options.Query = uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => p.Split('=', 2))
                    .Select(p => new KeyValuePair<string, string>(Uri.UnescapeDataString(p[0]), p.Length > 1 ? Uri.UnescapeDataString(p[1]) : ""));
                string server = uri.GetLeftPart(UriPartial.Authority) + (nsp == "/" ? "" : nsp);
                socket = new Socket(new Client(server, options));
                sockets[nsp] = socket;
                if (isOpen)
                {
                    socket.Connect();
                }
            }
            return socket;
        }

        public void Open()
        {
            isOpen = true;
            foreach (Socket socket in sockets.Values)
            {
                socket.Connect();
            }
        }

        public void Close()
        {
            isOpen = false;
            foreach (Socket socket in sockets.Values)
            {
                socket.Close();
            }
            sockets.Clear();
        }
    }
}
