// Stand-in for BestHTTP's Socket.IO options (working, see SocketManager.cs).
namespace BestHTTP.SocketIO
{
    public class SocketOptions
    {
        // When set, the manager opens the link as soon as it is made.
        public bool AutoConnect = true;
    }
}
