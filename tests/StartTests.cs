using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltevik.Decompress;
using Veltevik.LogViewer.AddOn.Etw;
using Veltevik.LogViewer.AddOn.Networking;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// The main window's tests share one settings file in the temp folder, so they run one at a
    /// time.
    /// </summary>
    [CollectionDefinition("Main window", DisableParallelization = true)]
    public class MainWindowCollection
    {
        static MainWindowCollection()
        {
            Environment.SetEnvironmentVariable("VELTEVIK_SETTINGS", Path.Combine(Path.GetTempPath(), "vlv-tests-" + Guid.NewGuid().ToString("N"), "Settings.xml"));
            // Mono's file dialogs fall back to the desktop folder once their last folder is gone, and refuse to save if it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        internal static LogViewer.Viewer.LogViewer StartViewer()
        {
            new MainWindowCollection();
            var viewer = new LogViewer.Viewer.LogViewer();
            Assert.True(viewer.SetupWorkspace());
            return viewer;
        }
    }

    [Collection("Main window")]
    public class StartTests
    {
        [Fact]
        public void TheWindowStartsWithItsAddOnsAndClosesCleanly()
        {
            var viewer = MainWindowCollection.StartViewer();
            var addOns = LogViewer.Plugins.AddOnLoader.AddOns.Select(a => a.GetType()).ToList();
            Assert.Contains(typeof(LzmaDecompress), addOns);
            Assert.Contains(typeof(Ecc), addOns);
            Assert.Contains(typeof(EtwReader), addOns);
            Assert.NotNull(Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.CreateInstance("ssh-ed25519"));

            viewer.Show();
            Application.DoEvents();
            Assert.True(viewer.Controller.TreeNodes.Children.Count == 0);
            viewer.Close();
            viewer.Dispose();
            Assert.True(viewer.Controller.Disposed);
        }
    }
}
