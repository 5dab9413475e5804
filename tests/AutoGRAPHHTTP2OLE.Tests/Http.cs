/*
 * Sends hand-built HTTP/1.0 requests over a raw TcpClient and returns everything the server writes
 * until it closes the connection. Post strips the headers and deserializes the XML body.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;

namespace AutoGRAPHHTTP2OLE.Tests
{
    /// <summary>
    /// Sends raw requests to 127.0.0.1, waiting for a server that is still starting.
    /// </summary>
    static class Http
    {
        public static string Send(int port, string request)
        {
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        var writer = new StreamWriter(client.GetStream());
                        writer.Write(request);
                        writer.Flush();
                        return new StreamReader(client.GetStream()).ReadToEnd();
                    }
                }
                catch (SocketException) when (DateTime.Now < deadline)
                {
                    // Only socket failures before the 20 s deadline retry, every 100 ms. After the
                    // deadline the filter is false and the exception reaches the test.
                    Thread.Sleep(100);
                }
            }
        }

        public static string PostText(int port, string body)
        {
            // Content-Length counts characters, so it matches the UTF-8 bytes sent only for ASCII
            // bodies, as every body here is.
            return Send(port, $"POST / HTTP/1.0\r\nContent-Length: {body.Length}\r\n\r\n{body}");
        }

        public static Response Post(int port, string body)
        {
            string text = PostText(port, body);
            // A reply without "<?xml" makes IndexOf give -1, and Substring then throws.
            return (Response)new XmlSerializer(typeof(Response)).Deserialize(new StringReader(text.Substring(text.IndexOf("<?xml"))));
        }
    }
}
