/*
 * Tests add-on pieces outside the main window. It extracts a 7z archive into a folder the
 * extractor creates, registers elliptic-curve algorithms with the Rebex algorithm factory, and
 * reads ETW settings from JSON. It also covers an ETW reader that is configured but never started.
 * Unlike the other test classes it belongs to no collection and opens no window.
 */
using System;
using System.IO;
using Rebex.Security.Cryptography;
using Veltevik.Decompress;
using Veltevik.LogViewer.AddOn.Etw;
using Veltevik.LogViewer.AddOn.Networking;
using Veltevik.LogViewer.Common;
using Xunit;

namespace Veltevik.Tests
{
    public class AddOnTests
    {
        [Fact]
        public void LzmaDecompressExtractsIntoAFolderItCreates()
        {
            // A unique temp folder whose "out" child does not exist yet, so the test shows
            // Decompress creates it; the unique parent is what cleanup deletes.
            var target = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "vlv-" + Guid.NewGuid().ToString("N"), "out"));
            var source = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.7z"));
            var decompress = new LzmaDecompress();
            Assert.Contains(".7z", decompress.SupportedFileExtensions);
            try
            {
                decompress.Decompress(source, target);
                var text = File.ReadAllText(Path.Combine(target.FullName, "inner.log"));
                Assert.Contains("ERROR App.Worker - failed", text);
            }
            finally
            {
                // Deleting the parent removes the output too, and the finally block runs even when
                // an assertion fails.
                if (target.Parent.Exists) target.Parent.Delete(true);
            }
            // A missing source archive must raise FileNotFoundException; this runs after cleanup,
            // so the target folder is already gone.
            Assert.Throws<FileNotFoundException>(() => decompress.Decompress(new FileInfo("/no/such.7z"), target));
        }

        [Fact]
        public void EccForceLoadRegistersTheThreeFactories()
        {
            // After ForceLoad the factory resolves each of these three algorithm names to its
            // class.
            new Ecc().ForceLoad();
            Assert.IsType<EllipticCurveAlgorithm>(AsymmetricKeyAlgorithm.CreateInstance("ecdsa-sha2-nistp256"));
            Assert.IsType<Curve25519>(AsymmetricKeyAlgorithm.CreateInstance("curve25519-sha256"));
            Assert.IsType<Ed25519>(AsymmetricKeyAlgorithm.CreateInstance("ssh-ed25519"));
        }

        [Fact]
        public void EtwSettingsFromJson()
        {
            // Input that is only whitespace gives defaults: level 0 and empty lists rather than
            // null.
            var blank = EtwSettings.FromJson("  ");
            Assert.Equal(0, blank.MinimumLogLevel);
            Assert.Empty(blank.UserModeProviders);
            Assert.Empty(blank.ProcessFilters);

            // Property names follow the class as spelled, KernalProviders included.
            var json = "{\"Name\":\"web\",\"MinimumLogLevel\":3,\"UserModeProviders\":[\"My-Provider\"],\"KernalProviders\":[\"Process\"],\"ProcessFilters\":[\"w3wp\"]}";
            var settings = EtwSettings.FromJson(json);
            Assert.Equal("web", settings.Name);
            Assert.Equal(3, settings.MinimumLogLevel);
            Assert.Equal(new[] { "My-Provider" }, settings.UserModeProviders);
            Assert.Equal(new[] { "Process" }, settings.KernalProviders);
            Assert.Equal(new[] { "w3wp" }, settings.ProcessFilters);
        }

        [Fact]
        public void EtwReaderInitializesFromJsonWithNothingCached()
        {
            // A live session needs Windows, so InitializeRead is not called here.
            using (var reader = new EtwReader())
            {
                // The JSON given to Initialize is kept unchanged as Arguments.
                reader.Initialize("{\"MinimumLogLevel\":2,\"ProcessFilters\":[\"w3wp\"]}");
                reader.SetTailInitialValue(true);
                Assert.Equal("{\"MinimumLogLevel\":2,\"ProcessFilters\":[\"w3wp\"]}", reader.Arguments);
                Assert.True(reader.AcceptsConfiguration());
                // With no session started nothing is cached: the reader is at end of file, the
                // batch is empty and no next batch is reported.
                Assert.True(reader.AtEndOfFile(0));
                Assert.Empty(reader.NextBatch());
                Assert.False(reader.HasNextBatch(0));
                Assert.Equal(4, reader.GetSupportedTypes().Count);
            }
        }
    }
}
