/*
 * Starts the back end once for every test in the "back end" collection, using the repository's
 * start script under bash. It then polls Echo.aspx until the page answers, and ends the process
 * after the collection's last test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the back end with the README's start command for the tests of the collection, and stops it after.
    /// </summary>
    public class BackEnd : IDisposable
    {
        public const String Address = "http://127.0.0.1:90";
        readonly Process start;

        public BackEnd()
        {
            // The test binaries sit four directories below the repository root, which holds
            // 001_draroRex.
            String root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "001_draroRex", "start")) { UseShellExecute = false });
            // A WebException is swallowed only while fewer than 120 tries have failed and the
            // start process is still running, so after about two minutes, or once start exits, it
            // escapes and the fixture fails.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new WebClient().DownloadString(Address + "/Echo.aspx");
                    return;
                }
                catch (WebException) when (tries < 120 && !start.HasExited)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public void Dispose()
        {
            // Sends SIGTERM to the start process and waits for both kill and start to exit.
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit();
        }
    }

    /// <summary>
    /// Tests marked with this collection share one BackEnd instance and do not run in parallel with
    /// one another.
    /// </summary>
    [CollectionDefinition("back end")]
    public class BackEndCollection : ICollectionFixture<BackEnd>
    {
    }
}
