/*
 * Exercises registration and the check for updates. The update test binds a free local port and
 * serves whatever latest holds, plus a download line, to every request while counting requests. It
 * then points the options at that server. Manual checks report up to date or a newer version,
 * CheckWhenDue is tried with two frequencies against a check two days old, and a stopped server
 * yields an error message. UpdateAddress is put back at the end because AppSettings.Current is
 * shared between tests.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Viewer.Basic;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Registration against the licence service's stand-in, and the check for updates against a
    /// local server that serves the latest-version file.
    /// </summary>
    [Collection("Main window")]
    public class UpdateTests : MainWindowTests
    {
        [Fact]
        public void AnEmptyCodeIsRefusedByTheDialogAndAnyOtherByTheLicenceService()
        {
            var stayed = false;
            string message = null;
            Answer<Windows.Common.Controls.InputDialog>(dialog =>
            {
                // OK with the text still empty leaves the dialog open.
                Named<SimpleButton>(dialog, "btnOk").PerformClick();
                stayed = dialog.Visible;
                Named<TextBox>(dialog, "text").Text = "ABCD-1234";
                // Queued before the second OK, so the box that it leads to is read.
                AnswerMessage(text => message = text);
                Named<SimpleButton>(dialog, "btnOk").PerformClick();
            });
            Click("btnRegister");
            Assert.True(stayed);
            Assert.Contains("was not accepted", message);
        }

        [Fact]
        public void TheCheckForUpdatesComparesVersionsAndRunsByItselfWhenDue()
        {
            // Binding to port 0 lets the system choose a free port, which is released at once and
            // reused for the HTTP listener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var latest = "1.0.0.0";
            var requests = 0;
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            Task.Run(() =>
            {
                // Serves until Stop; GetContext then throws, the exception is swallowed and
                // IsListening ends the loop.
                while (server.IsListening)
                {
                    try
                    {
                        var context = server.GetContext();
                        requests++;
                        // The first line is the version and the second the address offered for
                        // download.
                        var body = Encoding.UTF8.GetBytes(latest + "\nhttps://help.example/download\n");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                }
            });
            var options = AppSettings.Current.Options;
            options.UpdateAddress = "http://127.0.0.1:" + port + "/latest.txt";
            Assert.Contains("up to date", MessageOf("btnCheckForUpdates"));
            latest = "9.1.0.0";
            // The box's text is read from its private msgbox_text field and checked inside the
            // answer before the box is closed; the click below is request 2.
            Answer<Form>(box => { Assert.Contains("Version 9.1.0.0 is available at https://help.example/download", string.Concat(box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box))); box.Close(); });
            Click("btnCheckForUpdates");

            options.UpdateFrequency = AppUpdateFrequency.Low;
            options.LastUpdateCheck = DateTime.Now.AddDays(-2);
            // Low frequency with the last check two days back is not due, so the count stays at 2.
            viewer.Versions.CheckWhenDue();
            Assert.Equal(2, requests);
            options.UpdateFrequency = AppUpdateFrequency.High;
            string newer = null;
            AnswerMessage(text => newer = text);
            // High frequency is due after two days, so the check runs and shows the newer version.
            viewer.Versions.CheckWhenDue();
            Assert.Contains("9.1.0.0", newer);

            server.Stop();
            // With the listener stopped the request fails and the box says so.
            Assert.Contains("Unable to check for updates", MessageOf("btnCheckForUpdates"));
            // The default address, taken from a fresh AppOptions.
            options.UpdateAddress = new AppOptions().UpdateAddress;
        }
    }
}
