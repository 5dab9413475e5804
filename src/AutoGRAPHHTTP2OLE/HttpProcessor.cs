/*
 * Serves one accepted TCP connection as a single HTTP exchange. Process reads the request line and
 * headers byte by byte from a buffered view of the socket, then hands GET to the server's fixed
 * page and POST bodies to the server's handler as a string. HttpServer writes straight to
 * OutputStream, so WriteSuccess has to run first to put out the status line and headers. Any
 * exception during parsing or handling becomes a 400 reply, and the socket is closed after one
 * request.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.IO;
using System.Xml.Serialization;

namespace AutoGRAPHHTTP2OLE
{
    public class HttpProcessor
    {
        /// <summary>
        /// This limit is checked against the declared Content-Length before any body bytes are
        /// read, so larger bodies are refused without being buffered.
        /// </summary>
        private const int MaxPostSize = 10485760; // 10MB

        private const int BufSize = 4096;

        public TcpClient Socket;
        public HttpServer Srv;

        private Stream InputStream;

        /// <summary>
        /// Replies are buffered here and reach the client only when Process flushes after the
        /// handler returns.
        /// </summary>
        public StreamWriter OutputStream;

        public String HTTPMethod;
        public String HTTPUrl;
        public String HTTPProtocolVersionString;
        /// <summary>
        /// Keys are stored exactly as the client sent them, and a plain Hashtable compares keys
        /// case-sensitively, so a lookup such as Content-Length must match that casing; a repeated
        /// header keeps its last value.
        /// </summary>
        public Hashtable HTTPHeaders = new Hashtable();

        public HttpProcessor(TcpClient s, HttpServer srv)
        {
            Socket = s;
            Srv = srv;
        }

        /// <summary>
        /// Each byte becomes one char; CR is dropped and LF ends the line, so both "\r\n" and "\n"
        /// endings work. At end of stream it returns whatever was collected, possibly an empty
        /// string.
        /// </summary>
        private static string StreamReadLine(Stream inputStream)
        {
            string data = string.Empty;

            while (true)
            {
                int nextChar = inputStream.ReadByte();

                if (nextChar == '\n') { break; }
                if (nextChar == '\r') { continue; }
                if (nextChar == -1) { break; }

                data += Convert.ToChar(nextChar);
            }

            return data;
        }

        public void Process()
        {
            // we can't use a StreamReader for input, because it buffers up extra data on us inside it's
            // "processed" view of the world, and we want the data raw after the headers
            InputStream = new BufferedStream(Socket.GetStream());
            
            OutputStream = new StreamWriter(new BufferedStream(Socket.GetStream()));
            try
            {
                ParseRequest();

                ReadHeaders();

                // HTTPMethod was upper-cased in ParseRequest, so "get" also matches. Methods other
                // than GET and POST write nothing, and the client receives an empty reply when the
                // socket closes.
                if (HTTPMethod.Equals(@"GET"))
                {
                    Srv.HandleGETRequest(this);
                }
                else if (HTTPMethod.Equals(@"POST"))
                {
                    HandlePOSTRequest();
                }
            }
            catch (Exception ex)
            {
                WriteFailure($"{ex.Message}{ex.InnerException}");
            }

            try
            {
                OutputStream.Flush();
            }
            finally
            {
                // The socket is closed even if the flush throws.
                InputStream = null; OutputStream = null;
                Socket.Close();
            }
        }

        public void ParseRequest()
        {
            var line = StreamReadLine(InputStream);
            string[] tokens = line.Split(' ');
            // The line must have exactly three space-separated parts, e.g. "POST /x HTTP/1.1"; a
            // URL containing a space or a doubled space fails this check.
            if (tokens.Length != 3)
            {
                throw new Exception(@"Invalid HTTP request line");
            }
            HTTPMethod = tokens[0].ToUpper();

            HTTPUrl = tokens[1];

            HTTPProtocolVersionString = tokens[2];
        }

        public void ReadHeaders()
        {
            String line;
            // StreamReadLine never returns null, so the loop ends at the blank line after the
            // headers, or at end of stream, where an empty string also counts as that blank line.
            while ((line = StreamReadLine(InputStream)) != null)
            {
                if (line.Equals(string.Empty))
                {
                    return;
                }

                int separator = line.IndexOf(':');
                if (separator == -1)
                {
                    throw new Exception(@"Invalid HTTP header line: " + line);
                }
                string name = line.Substring(0, separator);
                int pos = separator + 1;
                // Only spaces after the colon are skipped; trailing spaces and the name's own
                // spacing stay as sent.
                while ((pos < line.Length) && (line[pos] == ' '))
                {
                    pos++; // strip any spaces
                }

                string value = line.Substring(pos, line.Length - pos);
                HTTPHeaders[name] = value;
            }
        }

        public void HandlePOSTRequest()
        {
            MemoryStream ms = new MemoryStream();
            // Without Content-Length the stream stays empty, so the server gets an empty string
            // and answers "ERROR: No parameters".
            if (HTTPHeaders.ContainsKey(@"Content-Length"))
            {
                // We got the content length
                int contentLength = Convert.ToInt32(HTTPHeaders[@"Content-Length"]);
                if (contentLength > MaxPostSize)
                {
                    throw new Exception(string.Format(@"POST Content-Length({0}) is too big for the buffer", contentLength));
                }

                byte[] buf = new byte[BufSize];

                int to_read = contentLength;

                // Reads in chunks of at most BufSize; e.g. a length of 10000 reads 4096, 4096 and
                // then 1808 bytes. A read of 0 while bytes are still due means the peer closed
                // early.
                while (to_read > 0)
                {
                    int numread = InputStream.Read(buf, 0, Math.Min(BufSize, to_read));
                    if (numread == 0)
                    {
                        if (to_read == 0)
                        {
                            break;
                        }
                        throw new Exception(@"Client disconnected during post");
                    }

                    to_read -= numread;

                    ms.Write(buf, 0, numread);
                }

                ms.Seek(0, SeekOrigin.Begin);
            }

            // The body is decoded with StreamReader's default encoding, which is UTF-8 unless a
            // byte-order mark says otherwise.
            Srv.HandlePOSTRequest(this, new StreamReader(ms).ReadToEnd());
        }

        public void WriteSuccess(string contentType = @"text/html")
        {
            OutputStream.WriteLine(@"HTTP/1.0 200 OK");

            OutputStream.WriteLine(@"Content-Type: " + contentType);

            OutputStream.WriteLine(@"Connection: close");

            OutputStream.WriteLine(@"");
        }

        /// <summary>
        /// Writes the 400 status line, then the given message on its own line before the Connection
        /// header.
        /// </summary>
        public void WriteFailure(string ex)
        {
            OutputStream.WriteLine(@"HTTP/1.0 400 Bad Request");

            OutputStream.WriteLine(@"file://" + ex);

            OutputStream.WriteLine(@"Connection: close");

            OutputStream.WriteLine(@"");
        }
    }
}
