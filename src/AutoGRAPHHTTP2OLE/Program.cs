/*
 * Runs the HTTP2OLE form's message loop on a single-threaded apartment main thread.
 */
using System;
using System.Windows.Forms;

namespace AutoGRAPHHTTP2OLE
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new HTTP2OLE());
        }
    }
}
