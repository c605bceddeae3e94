// Stand-in for BestHTTP's Socket.IO built-in event types (working, see SocketManager.cs).
namespace BestHTTP.SocketIO
{
    public enum SocketIOEventTypes
    {
        Connect,
        Disconnect,
        Error
    }
}
