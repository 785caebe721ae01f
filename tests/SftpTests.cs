/*
 * Opens a log over SFTP from the server entry that the constructor adds, answering in turn the key
 * form, the file choice dialog and the places menu. Each test gets its own folder under the SFTP
 * user's home. The folder is written through the local file system and read by the program through
 * the server, so a file appended or deleted locally is what the program sees on its next read. The
 * tests check the stored fingerprint, reloading, and the messages for a rejected key, a missing
 * file and a wrong password.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KeyConflict.Forms;
using Veltevik.FileSystem;
using Veltevik.FileSystem.Browser.Settings;
using Veltevik.FileSystem.Remote;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Logs opened from an SFTP server: the local OpenSSH server that tools/start-servers.sh
    /// starts, reached through the settings it sets up.
    /// </summary>
    [Collection("Main window")]
    public class SftpTests : MainWindowTests, IDisposable
    {
        /// <summary>
        /// A fresh name per test keeps runs apart; the same path is the local folder and the
        /// server's start folder.
        /// </summary>
        private readonly string remoteFolder = "/home/vlvlogs/" + Guid.NewGuid().ToString("N");
        private readonly RemoteServerSetting server;

        public SftpTests()
        {
            Directory.CreateDirectory(remoteFolder);
            // Every test starts with the sample log on the server as app.log.
            File.Copy(Data("sample.log"), remoteFolder + "/app.log");
            server = new RemoteServerSetting
            {
                Name = "Logs host", ServerType = ServerType.SFtp, Host = "127.0.0.1", StartFolder = remoteFolder,
                Port = int.Parse(Environment.GetEnvironmentVariable("VELTEVIK_SSH_PORT") ?? "2222"), User = "vlvlogs", Password = "vlvlogs-pass",
            };
            // Added to the shared settings; the tests later change this same object's fingerprint
            // and password.
            AppSettings.Current.RemoteServers.ServerInstances.Add(server);
        }

        /// <summary>
        /// Listed with IDisposable again, so this runs and then the base closes the window; the
        /// folder is deleted together with everything the tests wrote into it.
        /// </summary>
        public new void Dispose()
        {
            AppSettings.Current.RemoteServers = new RemoteServerSettingsData();
            Directory.Delete(remoteFolder, true);
            base.Dispose();
        }

        /// <summary>
        /// Open Log File, the server's place, and the files chosen there; the key form is
        /// answered with the button named, unless it is null.
        /// </summary>
        private void OpenFromServer(string keyButton, Action<FingerprintResolutionForm> seen = null)
        {
            // With null no key form is answered, as on a later open once the server's key is
            // already stored.
            if (keyButton != null)
                Answer<FingerprintResolutionForm>(form =>
                {
                    // seen runs before the button, while the form is still open, so callers can
                    // read its title or queue the next answer.
                    seen?.Invoke(form);
                    Named<SimpleButton>(form, keyButton).PerformClick();
                });
            Answer<Windows.Common.Controls.ChoiceDialog>(dialog =>
            {
                // Checks the first file offered, app.log, the only file in the folder.
                Named<CheckedListBox>(dialog, "choices").SetItemChecked(0, true);
                Named<SimpleButton>(dialog, "btnOk").PerformClick();
            });
            // Clicking the place starts the sequence that the answers above wait for.
            OpenFrom("Logs host");
        }

        [Fact]
        public void ATrustedKeyIsStoredAndTheRemoteLogOpensAndReloadsFromTheServer()
        {
            string title = null;
            OpenFromServer("btnOk", form => title = form.Text);
            // The opened log appears in the tree before its loading ends.
            WaitFor(() => viewer.Controller.TreeNodes.Children.Any(f => !f.Loading));
            var logFile = viewer.Controller.TreeNodes.Children.Single();
            Assert.Equal("Unknown Fingerprint", title);
            // A remote log is named after the server entry followed by the full remote path.
            Assert.Equal("Logs host:" + remoteFolder + "/app.log", logFile.Name);
            // Trusting the key stored its fingerprint on the same settings object.
            Assert.StartsWith("SHA256:", server.KeyInfo.ServerFingerprint);
            var count = logFile.Items.Count;

            // Appended to the server's copy; only the reload below fetches it.
            File.AppendAllText(remoteFolder + "/app.log", "2026-12-01 10:00:09,000 [1] INFO  App.Main - Fetched again\n");
            Click("btnReload");
            WaitFor(() => !logFile.Loading && logFile.Items.Count == count + 1);
            Assert.Equal(count + 1, logFile.Items.Count);
        }

        [Fact]
        public void ARejectedKeyOpensNothingAndKeepsTheStoredFingerprint()
        {
            // A stored fingerprint that differs from the server's key turns the key form into a
            // conflict warning.
            server.KeyInfo.ServerFingerprint = "SHA256:not-the-server-key";
            string title = null, message = null;
            // The message answer is queued from inside the key form's answer, so its timer only
            // starts once the key form is up.
            OpenFromServer("btnCancel", form => { title = form.Text; AnswerMessage(text => message = text); });
            WaitFor(() => message != null);
            Assert.Equal("Warning: Key Conflict", title);
            Assert.Contains("rejected", message);
            Assert.Empty(viewer.Controller.TreeNodes.Children);
            Assert.Equal("SHA256:not-the-server-key", server.KeyInfo.ServerFingerprint);
        }

        [Fact]
        public void AWrongPasswordAndAMissingRemoteFileGiveAMessage()
        {
            // The first open trusts the key, so the second open below passes no key button.
            OpenFromServer("btnOk");
            WaitFor(() => viewer.Controller.TreeNodes.Children.Any(f => !f.Loading));
            var logFile = viewer.Controller.TreeNodes.Children.Single();
            // Deleted on the server after loading; the reload must report it.
            File.Delete(remoteFolder + "/app.log");
            string missing = null;
            AnswerMessage(text => missing = text);
            Click("btnReload");
            WaitFor(() => missing != null);
            Assert.Contains("No such file", missing);

            // Changed on the stored setting that the next connection uses.
            server.Password = "wrong";
            string denied = null;
            AnswerMessage(text => denied = text);
            OpenFromServer(null);
            WaitFor(() => denied != null);
            Assert.Contains("Permission denied", denied);
        }
    }
}
