/*
 * Runs a hidden tray form that creates the AutoGRAPH automation object off the UI thread on load,
 * then starts an HttpServer on the configured port, passing it that object and its runtime type,
 * and logs each completed request. The order matters: the server is built only after Initialize
 * has set m_OLEApp and m_type. The automation object's Close event closes this form, and closing
 * the form shuts the server down. Every log write goes through SetDelegate, which appends text on
 * the UI thread.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace AutoGRAPHHTTP2OLE
{
    public partial class HTTP2OLE : XtraForm
    {
        private HttpServer server;
        private dynamic m_OLEApp;
        private Type m_type;

        public HTTP2OLE()
        {
            InitializeComponent();
        }
        private void setUpAndStartServer()
        {
            int port;
            // A missing or non-numeric "port" setting fails TryParse, so no server is started and
            // the reason is logged.
            bool portSucceeded = Int32.TryParse(ConfigurationManager.AppSettings["port"], out port);
            if (!portSucceeded)
            {
                SetDelegate("No port is set in configuration. HTTP server is disabled. Check configuration and restart.", true);
                return;
            }

            IPAddress[] hosts = Dns.GetHostAddresses(Dns.GetHostName());
            try
            {
                server = new HttpServer(port, m_type, m_OLEApp);
                server.RequestComplete += OnRequest;
                SetDelegate("HTTP server has started");

                if (hosts == null)
                {
                    listeningOnBox.Text += "No hosts found on network adapters." + Environment.NewLine;
                }
                else
                {
                    listeningOnBox.Text += "The following hosts are accessible: ";
                    // Only IPv4 addresses are listed; IPv6 addresses from the host lookup are
                    // skipped.
                    foreach (var host in hosts.Where(x => x.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                        listeningOnBox.Text += host + " ";

                    listeningOnBox.Text += " with port: " + port;
                }
            }
            catch (Exception e)
            {
                SetDelegate(e.Message, true);
            }
        }
        private void OnRequest(object sender, RequestEventArgs args)
        {
            // Null or empty requests are not logged.
            if (String.IsNullOrEmpty(args.Request))
                return;

            SetDelegate("\nRequest: " + args.Request, true);
        }
        private async Task LoadOLEServer()
        {
            // Runs Initialize on a worker thread so the form stays responsive; an exception from
            // Initialize surfaces at the await in onLoad.
            await TaskEx.Run(() => Initialize());
        }

        public void Initialize()
        {
            try
            {
                m_OLEApp = Interaction.CreateObject("AutoGRAPHv3.Application");
                m_type = ((object)m_OLEApp).GetType();
            }
            catch (Exception ex)
            {
                // Folds the inner exception's text into a single message.
                throw new Exception(ex.Message + ex.InnerException);
            }

            if (m_OLEApp == null)
                throw new Exception("Couldn't access OLE application. Is AutoGRAPH running?");

            // When the automation object raises Close, this form closes too, which shuts the
            // server down through onFormClosing.
            m_OLEApp.Close += new Action(() => this.Close());
        }

        private void onFormClosing(object sender, FormClosingEventArgs e)
        {
            if (server == null)
                return;

            server.Shutdown();
            m_OLEApp = null;
        }

        private void SetDelegate(string message, bool newline = false)
        {
            Action d = () => logBox.Text += !newline ?
                message : Environment.NewLine + message;

            // Invoke runs the append on logBox's owning thread and waits for it, so SetDelegate
            // can be called from any thread.
            logBox.Invoke(d);
        }

        private async void onLoad(object sender, EventArgs e)
        {
            Hide();
            // The null check keeps a repeated Load from creating a second automation object or
            // server.
            if (server == null)
            {
                await LoadOLEServer();
                setUpAndStartServer();
            }
        }

        private void onFormResize(object sender, EventArgs e)
        {
            switch(WindowState)
            {
                // Minimizing sends the window to the tray; double-clicking the tray icon restores
                // it through onShowWindow.
                case FormWindowState.Minimized:
                    notifyIcon.Visible = true;
                    Hide();
                    break;
                case FormWindowState.Normal:
                    notifyIcon.Visible = false;
                    break;
                default:
                    break;
            }
        }

        private void onShowWindow(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;

            logBox.DeselectAll();
            listeningOnBox.DeselectAll();
        }

        private void onFlushLog(object sender, EventArgs e)
        {
            logBox.Text = null;
        }
    }
}
