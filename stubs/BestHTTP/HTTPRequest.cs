// Stands in for BestHTTP's HTTPRequest (working replacement, for what a SignalR connection needs):
// the address and the headers that the connection's requests carry.
using System;
using System.Collections.Generic;

namespace BestHTTP
{
    public class HTTPRequest
    {
        internal readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public Uri Uri { get; private set; }

        public HTTPRequest(Uri uri)
        {
            this.Uri = uri;
        }

        public void SetHeader(string name, string value)
        {
            headers[name] = value;
        }
    }
}
