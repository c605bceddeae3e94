// Stand-in for BestHTTP's Socket.IO packet (working, see SocketManager.cs): handed to every
// callback; the event's data come as the callback's args.
namespace BestHTTP.SocketIO
{
    public class Packet
    {
    }
}
