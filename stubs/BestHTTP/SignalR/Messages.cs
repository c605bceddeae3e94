// Stands in for BestHTTP's SignalR messages (working replacement): what a hub call, its answer and
// a call from the server carry.
using BestHTTP.SignalR.Hubs;

namespace BestHTTP.SignalR.Messages
{
    public class ClientMessage
    {
        public Hub Hub { get; private set; }
        public string Method { get; private set; }
        public object[] Args { get; private set; }

        public ClientMessage(Hub hub, string method, object[] args)
        {
            this.Hub = hub;
            this.Method = method;
            this.Args = args;
        }
    }

    public class MethodCallMessage
    {
        public string Hub { get; private set; }
        public string Method { get; private set; }
        public object[] Arguments { get; private set; }

        public MethodCallMessage(string hub, string method, object[] arguments)
        {
            this.Hub = hub;
            this.Method = method;
            this.Arguments = arguments;
        }
    }

    public class ResultMessage
    {
        public object ReturnValue { get; private set; }

        public ResultMessage(object returnValue)
        {
            this.ReturnValue = returnValue;
        }
    }

    public class FailureMessage
    {
        public string ErrorMessage { get; private set; }

        public FailureMessage(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }
    }

    // Named by the progress callback; ASP.NET Core SignalR sends no progress.
    public class ProgressMessage
    {
    }
}
