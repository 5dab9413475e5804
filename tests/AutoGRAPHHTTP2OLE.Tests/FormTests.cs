/*
 * Drives the running HTTP2OLE form from test threads. FormFixture builds the form on its own STA
 * thread and keeps its message loop alive for every FormTests test. Those tests send HTTP requests
 * from the test thread and make every form read or change through Invoke. ProgramTests instead
 * launches the built executable under mono and talks to it only over TCP.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AutoGRAPHHTTP2OLE.Tests
{
    /// <summary>
    /// The form run as Program.Main runs it, on an STA thread, with the port of this App.config. Mono
    /// resumes the form's awaits on the first UI thread only, so the tests share one form.
    /// </summary>
    public class FormFixture : IDisposable
    {
        public HTTP2OLE Form;
        private readonly Thread thread;

        public FormFixture()
        {
            // The constructor waits on this signal so that Form is set before any test reads it.
            // The message loop keeps running after the signal.
            var created = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                Form = new HTTP2OLE();
                created.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            created.Wait();
        }

        public void Dispose()
        {
            // Close has to run on the form's own thread. Closing the form ends Application.Run, so
            // the Join can return.
            Form.Invoke(new Action(Form.Close));
            thread.Join();
        }
    }

    public class FormTests : IClassFixture<FormFixture>
    {
        private const int Port = 18080;
        private readonly HTTP2OLE form;

        public FormTests(FormFixture fixture)
        {
            form = fixture.Form;
        }

        /// <summary>
        /// Invoke runs the action on the form's thread, waits for it, and returns its result boxed
        /// as an object.
        /// </summary>
        private T OnForm<T>(Func<T> action)
        {
            return (T)form.Invoke(action);
        }

        private string TextOf(string control)
        {
            // The search covers nested controls too. A name that matches nothing makes [0] throw.
            return OnForm(() => form.Controls.Find(control, true)[0].Text);
        }

        [Fact]
        public void StartsTheServerOnTheConfiguredPort()
        {
            Assert.Equal(2, Http.Post(Port, "name=GroupsNum").Value);
            Assert.EndsWith("with port: " + Port, TextOf("listeningOnBox"));
        }

        [Fact]
        public void LogsRequestsClearsTheLogAndHidesWhenMinimized()
        {
            Http.Post(Port, "name=GroupName");
            // Actions that have nothing to return give 0 so that they fit Func<T>.
            OnForm(() => { form.Show(); form.WindowState = FormWindowState.Normal; return 0; });
            Assert.Contains("Request: name=GroupName", TextOf("logBox"));

            OnForm(() => { ((Button)form.Controls.Find("simpleButton1", true)[0]).PerformClick(); return 0; });
            Assert.Equal("", TextOf("logBox"));

            Assert.True(OnForm(() => form.Visible));
            OnForm(() => { form.WindowState = FormWindowState.Minimized; return 0; });
            // Polls for up to 5 s, so a hide that happens after the minimize call returns still
            // passes.
            Assert.True(SpinWait.SpinUntil(() => !OnForm(() => form.Visible), 5000));
        }
    }

    /// <summary>
    /// The program started as a user starts it, with the port of its own App.config.
    /// </summary>
    public class ProgramTests
    {
        private const int Port = 8080;

        [Fact]
        public void ExitApplicationEndsTheProgramAndStopsTheServer()
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoGRAPHHTTP2OLE.exe");
            using (Process process = Process.Start(new ProcessStartInfo("mono", program) { UseShellExecute = false }))
            {
                Http.Post(Port, "name=ExitApplication");
                // No wait is needed after the start because Http.Post retries until the program
                // listens. Once the program has exited, nothing should accept connections on the
                // port.
                Assert.True(process.WaitForExit(10000));
            }
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", Port));
        }
    }
}
