/*
 * Event data carrying one request's text, which is read-only after construction.
 */
using System;

namespace AutoGRAPHHTTP2OLE
{
    public class RequestEventArgs : EventArgs
    {
        public RequestEventArgs(string request)
        {
            Request = request;
        }

        public string Request { get; }
    }
}
