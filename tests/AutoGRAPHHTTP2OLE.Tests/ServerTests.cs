/*
 * Tests the HttpServer on its own, without the form. xUnit builds a new instance for each test, so
 * each test gets a fresh server on port 18090 over a newly created automation object and shuts it
 * down afterwards. Expected values come from the stub's data file.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Microsoft.VisualBasic;
using Xunit;

namespace AutoGRAPHHTTP2OLE.Tests
{
    /// <summary>
    /// An HttpServer built the way the form builds it, on the object CreateObject gives for the ProgID.
    /// </summary>
    public class ServerTests : IDisposable
    {
        private const int Port = 18090;
        private readonly HttpServer server;

        public ServerTests()
        {
            object application = Interaction.CreateObject("AutoGRAPHv3.Application");
            server = new HttpServer(Port, application.GetType(), application);
        }

        public void Dispose()
        {
            server.Shutdown();
        }

        [Fact]
        public void GetAnswersHelloWorld()
        {
            string text = Http.Send(Port, "GET / HTTP/1.0\r\n\r\n");
            Assert.Contains("<html><body><h1>Hello World</h1></body></html>", text);
        }

        [Fact]
        public void PostDrivesTheOleServer()
        {
            Assert.Equal(2, Http.Post(Port, "name=GroupsNum").Value);
            // A trailing & adds no argument.
            Assert.Equal(2, Http.Post(Port, "name=GroupsNum&").Value);

            // One argument for a writable property sets that property and answers the value that
            // was set.
            Assert.Equal(1, Http.Post(Port, "name=GroupIndex&value=1").Value);
            // Reads the group that was just selected. State stays in the automation object between
            // requests, so the order of requests matters.
            Assert.Equal("South depot", Http.Post(Port, "name=GroupName").Value);

            // Argument keys are ignored and values are passed in order, converted to int. The call
            // also switches to the group holding device 1002.
            Http.Post(Port, "name=SetCarIndexByDevice&device=1002");
            Assert.Equal("Scania R450", Http.Post(Port, "name=CarModel").Value);
        }

        [Fact]
        public void RequestsWithoutACallAnswerTheirText()
        {
            Assert.EndsWith("ERROR: No parameters", Http.PostText(Port, ""));
            string failure = Http.Send(Port, "BAD\r\n\r\n");
            Assert.StartsWith("HTTP/1.0 400 Bad Request", failure);
            Assert.Contains("file://Invalid HTTP request line", failure);

            // The 5 s receive timeout makes a server that never answers fail the test instead of
            // hanging it.
            using (var client = new TcpClient("127.0.0.1", Port) { ReceiveTimeout = 5000 })
            {
                byte[] partLine = Encoding.ASCII.GetBytes("GET");
                client.GetStream().Write(partLine, 0, partLine.Length);
                // Ends the request after a partial line, which still gets the invalid-request-line
                // answer.
                client.Client.Shutdown(SocketShutdown.Send);
                Assert.Contains("file://Invalid HTTP request line", new StreamReader(client.GetStream()).ReadToEnd());
            }
        }

        [Fact]
        public void FailedCallsAnswerAnErrorResponse()
        {
            // An unknown member, two arguments where the method takes one, a non-numeric device
            // and a body with no name field each answer the error name.
            Assert.Equal("error", Http.Post(Port, "name=NoSuchMember").Name);
            Assert.Equal("error", Http.Post(Port, "name=SetCarIndexByDevice&device=1001&extra=1").Name);
            Assert.Equal("error", Http.Post(Port, "name=SetCarIndexByDevice&device=abc").Name);
            Assert.Equal("error", Http.Post(Port, "device=1001").Name);

            // The innermost exception's message, here the stub's own, comes back as Value.
            Response refused = Http.Post(Port, "name=SetCarIndexByDevice&device=9999");
            Assert.Equal("error", refused.Name);
            Assert.Equal("No car has this device: 9999", refused.Value);
            // The + in the form-encoded body arrives as a space.
            Assert.Equal("No group has this file name: new depot.grp", Http.Post(Port, "name=SetGroupIndexByFileName&file=new+depot.grp").Value);
        }
    }
}
