/*
 * Drives the settings dialog the way a user would, then checks both the file it writes and the
 * places where the program later uses its entries. AddEntry shows a category's page, queues an
 * answer for the entry editor and clicks the page's button, so the editor is filled from inside
 * its own modal loop. All of that runs inside the answer queued for the settings dialog before
 * btnSettings is clicked. The first test saves four kinds of entries and follows two of them into
 * the program. The second checks that Cancel and a failed validation leave the stored entries as
 * they were.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Veltevik.FileSystem;
using Veltevik.FileSystem.Browser.Controls.Screens.Remote;
using Veltevik.FileSystem.Browser.Settings;
using Veltevik.FileSystem.Browser.Settings.UI;
using Veltevik.FileSystem.Remote.Settings;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// The settings dialog's four pages, what they keep in the settings file, and where the
    /// program offers their entries.
    /// </summary>
    [Collection("Main window")]
    public class SettingsTests : MainWindowTests, IDisposable
    {
        /// <summary>
        /// Because the class lists IDisposable again, IDisposable.Dispose maps to this method
        /// rather than to the base one, so the reset below runs before the base closes the window
        /// and deletes the folder.
        /// </summary>
        public new void Dispose()
        {
            // Fresh objects, so entries added here do not reach the next test, which reads the
            // same AppSettings.Current.
            AppSettings.Current.RemoteServers = new RemoteServerSettingsData();
            AppSettings.Current.ProgramSettings = new ProgramSettingsData();
            base.Dispose();
        }

        /// <summary>
        /// Shows the category's page and adds an entry through its editor, filled by fill.
        /// </summary>
        private void AddEntry(ProgramSettings settings, string category, Action<EntryEditor> fill, string command = "btnAdd")
        {
            settings.SelectSetting(category);
            // The page is found by the category's first word with trailing s's trimmed, matched
            // against the control's type name: a category "Remote Servers" would look for
            // "Remote", and a one-word "Shares" for "Share". Only the visible page counts, as
            // other pages may be in the control tree too.
            var page = All(settings).Single(c => c.Visible && c.GetType().Name.Contains(category.Split(' ')[0].TrimEnd('s')));
            // Selects the last entry, which btnEdit then edits; with an empty list this sets -1,
            // which leaves nothing selected.
            page.Controls.OfType<ListBox>().Single().SelectedIndex = page.Controls.OfType<ListBox>().Single().Items.Count - 1;
            // Queued before the button is clicked, because the editor opens modally and the click
            // returns only after it closes.
            Answer<EntryEditor>(editor =>
            {
                fill(editor);
                Named<SimpleButton>(editor, "btnOk").PerformClick();
            });
            // btnAdd by default; data sources pass btnEdit to change the entry preloaded at the
            // start of the test.
            Named<Button>(page, command).PerformClick();
        }

        [Fact]
        public void EntriesOfEachKindAreKeptInTheSettingsFileAndOfferedByTheProgram()
        {
            var share = Directory.CreateDirectory(Path.Combine(folder, "share")).FullName;
            var program = Path.Combine(folder, "open-with.sh");
            // The script writes its first argument to a file named after itself plus ".out", which
            // the test later waits for to learn which path the program passed.
            File.WriteAllText(program, "#!/bin/sh\necho \"$1\" > \"$0.out\"\n");
            // Made executable so the program can start it directly.
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            // A data source is preloaded because its page is edited rather than added to; its
            // single column "at" is the one whose type the editor must change.
            AppSettings.Current.RemoteServers.DatasourceInstances.Add(new RemoteServerSetting { Name = "Events", ConnectionString = "Host=127.0.0.1", Table = "log",
                Columns = { new LogTableColumn { Name = "at", Field = "Timestamp" } } });
            // Everything that touches the settings dialog runs in this answer, which fires once
            // the dialog opened by btnSettings below is showing.
            Answer<ProgramSettings>(settings =>
            {
                AddEntry(settings, ProgramSettings.RemoteServersCategory, editor =>
                {
                    Named<TextEdit>(editor, "Name").Text = "Logs host";
                    Named<TextEdit>(editor, "Host").Text = "127.0.0.1";
                    Named<NumericUpDown>(editor, "Port").Value = 2222;
                    Named<TextEdit>(editor, "Host Key Fingerprint").Text = "SHA256:abc";
                });
                AddEntry(settings, ProgramSettings.DataSourcesCategory, editor =>
                {
                    Named<TextEdit>(editor, "Table").Text = "events";
                    // Mono's combo column holds the type chosen as its text.
                    Named<DataGridView>(editor, "Columns").Rows[0].Cells[2].Value = "Timestamp";
                }, "btnEdit");
                AddEntry(settings, ProgramSettings.NetworkSharesCategory, editor =>
                {
                    Named<TextEdit>(editor, "Name").Text = "Share";
                    Named<TextEdit>(editor, "Path").Text = share;
                });
                AddEntry(settings, ProgramSettings.OpenWithApplicationsCategory, editor => Named<TextEdit>(editor, "Program").Text = program);
                // OK saves the settings; the file is read back below.
                Named<SimpleButton>(settings, "btnOk").PerformClick();
            });
            Click("btnSettings");

            AppSettings saved;
            // Reading the file rather than AppSettings.Current checks what actually reached disk.
            using (var stream = File.OpenRead(AppSettings.FilePath))
                saved = (AppSettings)new System.Xml.Serialization.XmlSerializer(typeof(AppSettings)).Deserialize(stream);
            var server = saved.RemoteServers.ServerInstances.Single();
            // The fingerprint typed into the editor is stored under KeyInfo.ServerFingerprint.
            Assert.Equal(new object[] { "Logs host", "127.0.0.1", 2222, "SHA256:abc" }, new object[] { server.Name, server.Host, server.Port, server.KeyInfo.ServerFingerprint });
            var source = saved.RemoteServers.DatasourceInstances.Single();
            // The column keeps its name "at", while the type chosen in the grid becomes
            // SourceDataType.Timestamp.
            Assert.Equal(new object[] { "events", "at", SourceDataType.Timestamp }, new object[] { source.Table, source.Columns.Single().Name, source.Columns.Single().Type });
            Assert.Equal(share, saved.RemoteServers.NetworkInstances.Single().Path);
            Assert.Equal(program, saved.ProgramSettings.OpenWithApplications.Single());

            var path = Copy("app.log");
            Open(path);
            // The viewer's context menu comes from a private field; it is shown at the cursor as a
            // user would see it and closed again before its Open With item is used.
            var menu = (PopupMenu)typeof(LogViewer.Viewer.LogViewer).GetField("contextMenu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(viewer);
            menu.ShowPopup(Cursor.Position);
            var openWith = (BarSubItem)menu.ItemLinks.Single(l => l.Caption == "Open With").Item;
            menu.Close();
            // Single, because the only Open With entry is the program added above.
            openWith.ItemLinks.Single().Item.PerformClick();
            WaitFor(() => File.Exists(program + ".out"));
            // The script received the opened log's path as its argument.
            Assert.Equal(path, File.ReadAllText(program + ".out").Trim());

            File.Copy(Data("sample.log"), Path.Combine(share, "shared.log"));
            // Queued before OpenFrom: the file dialog that the place "Share" opens is answered
            // with shared.log and its Open button.
            SaveAs("shared.log", "Open");
            OpenFrom("Share");
            // Passes once the tree holds a log read from the share folder.
            WaitFor(() => viewer.Controller.TreeNodes.Children.Any(f => f.File.FullName == Path.Combine(share, "shared.log")));
        }

        [Fact]
        public void CancelDropsTheEditsAndAnEmptyRequiredFieldKeepsTheEditorOpen()
        {
            // Added directly, so the assertions at the end can check that this same object was
            // neither changed nor replaced.
            var stored = new RemoteServerSetting { Name = "Kept", Host = "127.0.0.1", Port = 22 };
            AppSettings.Current.RemoteServers.ServerInstances.Add(stored);
            string error = null;
            var stayed = false;
            Answer<ProgramSettings>(settings =>
            {
                var page = All(settings).OfType<RemoteServerSettings>().Single();
                // Selects the stored entry for btnEdit.
                page.Controls.OfType<ListBox>().Single().SelectedIndex = 0;
                Answer<EntryEditor>(editor =>
                {
                    Named<TextEdit>(editor, "Host").Text = "10.0.0.9";
                    // A single space counts as an empty name, so OK is refused.
                    Named<TextEdit>(editor, "Name").Text = " ";
                    Named<SimpleButton>(editor, "btnOk").PerformClick();
                    // Read right after the click: the editor is still up when validation failed.
                    stayed = editor.Visible;
                    // The error text comes from the editor's private DXErrorProvider field.
                    var errors = (DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)typeof(EntryEditor).GetField("errors", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
                    error = errors.GetError(Named<TextEdit>(editor, "Name"));
                    // Closing without OK drops the host typed above.
                    editor.Close();
                });
                Named<Button>(page, "btnEdit").PerformClick();
                // Removes the entry from the page's list; closing the dialog without OK below
                // discards that as well.
                Named<Button>(page, "btnRemove").PerformClick();
                Assert.Empty(page.Controls.OfType<ListBox>().Single().Items);
                // Closed without OK, so neither the edit nor the removal is kept.
                settings.Close();
            });
            Click("btnSettings");
            Assert.True(stayed);
            Assert.Equal("Name is required.", error);
            Assert.Equal("127.0.0.1", stored.Host);
            // The same object, still the only server: nothing was replaced or removed.
            Assert.Same(stored, AppSettings.Current.RemoteServers.ServerInstances.Single());
        }
    }
}
