/*
 * Runs a loopback-only HTTP listener on its own thread that forwards form-encoded POST bodies to
 * an OleRequestHandler and returns its result as XML. Each accepted connection gets an
 * HttpProcessor on a new thread, which calls back into HandleGETRequest or HandlePOSTRequest. POST
 * bodies are parsed into a Request with a name and ordered arguments, and the handler's result is
 * serialized with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Xml.Serialization;
using System.Text;

namespace AutoGRAPHHTTP2OLE
{
    public class HttpServer
    {
        readonly OleRequestHandler _requestHandler;
        protected int Port;
        TcpListener _listener;
        bool _isActive;
        public string LastError;

        public event EventHandler<RequestEventArgs> RequestComplete;

        /// <summary>
        /// The accept loop starts as soon as the object is built, so there is no separate call to
        /// Start.
        /// </summary>
        public HttpServer(int port, Type comType, object comObject)
        {
            _isActive = true;
            Port = port;
            _requestHandler = new OleRequestHandler(comType, comObject);
            var thread = new Thread(Start);
            thread.Start();
        }

        public void Start()
        {
            IPAddress ipAddress = IPAddress.Parse(@"127.0.0.1");
            _listener = new TcpListener(ipAddress, Port);
            _listener.Start();

            try
            {
                while (_isActive)
                {
                    var s = _listener.AcceptTcpClient();
                    var processor = new HttpProcessor(s, this);
                    var thread = new Thread(processor.Process);
                    thread.Start();
                    // Pauses after each accept, so the loop takes at most about two new
                    // connections per second.
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                // Shutdown stops the listener, which makes the blocking AcceptTcpClient throw;
                // that normal stop also lands here, so LastError holds its message.
                LastError = $"{ex.Message}{ex.InnerException}";
            }
        }

        public void Shutdown()
        {
            if (!_isActive) return;

            _isActive = false;
            _listener.Stop();
        }

        public void HandleGETRequest(HttpProcessor p)
        {
            p.WriteSuccess();
            p.OutputStream.WriteLine(@"<html><body><h1>Hello World</h1></body></html>");
        }

        public void HandlePOSTRequest(HttpProcessor p, string data)
        {
            // The event is raised with the raw body before the headers are written or the request
            // is processed.
            RequestComplete?.Invoke(this, new RequestEventArgs(data));
            p.WriteSuccess();
            // Blocking on Result keeps this connection's thread busy until the OLE handler
            // finishes.
            var response = ProcessRequest(data).Result;
            p.OutputStream.Write(response);
        }

        private async Task<string> ProcessRequest(string s)
        {
            if (string.IsNullOrEmpty(s)) return @"ERROR: No parameters";

            var requestInfo = new Dictionary<string,string>();

            // Parses a body such as "name=plot&x=1&y=2": keys and values are URL-decoded, a later
            // duplicate key overwrites an earlier one, and in "a=1=2" only "1" is kept.
            foreach (var param in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(parameter=>parameter.Split('=')))
            {
                requestInfo[WebUtility.UrlDecode(param[0])] = param.Length > 1 ? WebUtility.UrlDecode(param[1]) : string.Empty;
            }

            var request = new Request();
            string name;
            // If "name" is absent, TryGetValue sets name to null.
            requestInfo.TryGetValue(@"name", out name);
            request.Name = name;
            // The remaining values become Args in the dictionary's enumeration order; for the
            // example body that is "1" and "2".
            request.Args = requestInfo.Where(kvp=>kvp.Key != @"name").Select(kvp=>kvp.Value).ToArray();

            object result = await _requestHandler.HandleRequestAsync(request);

            var responseType = typeof (Response);

            // XmlSerializer needs the runtime shape, so the type is chosen from the result: a
            // single Response, a list, or a list of lists.
            if (result is List<Response>) responseType = typeof (List<Response>);
            else if (result is List<List<Response>>) responseType = typeof (List<List<Response>>);

            using (var stream = new MemoryStream())
            using (var writer = new StreamWriter(stream, Encoding.UTF8))
            {
                XmlSerializer serializer = new XmlSerializer(responseType);
                serializer.Serialize(writer, result);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
