/*
 * Runs view commands on opened logs and checks their output. It covers export to CSV, HTML and log
 * files named in the save dialog, pretty printing in the entry text box, reloading with another
 * encoding, and opening the last megabyte of a large file. It also covers pasting a log from the
 * clipboard and the grid, full-screen and skin options. Save dialogs, menus and message boxes are
 * answered through the base class helpers, each queued before the command that opens it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.Settings;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// Export, pretty print and the other view commands.
    /// </summary>
    [Collection("Main window")]
    public class ViewCommandTests : MainWindowTests
    {
        /// <summary>
        /// The single entry text box anywhere in the window, the one that pretty printing writes
        /// to.
        /// </summary>
        private Selection.LogItemTextBox Text => All(viewer).OfType<Selection.LogItemTextBox>().Single();

        [Fact]
        public void EntriesExportAsCsvHtmlOrALogFileThatOpens()
        {
            var logFile = Open(Copy("app.log"));
            // Only the error entries are exported.
            Click("btnFilterError");
            var csv = Path.Combine(folder, "errors.csv");
            SaveAs(csv);
            Click("btnExport");
            var rows = File.ReadAllLines(csv);
            Assert.Equal("\"Date\",\"Thread\",\"Level\",\"Logger\",\"Message\"", rows[0]);
            // The CSV writes dates with a dot before the milliseconds, where the log has a comma.
            Assert.StartsWith("\"2026-12-01 10:00:02.500\",\"4\",\"ERROR\",\"App.Worker\",\"Job 42 failed", rows[1]);

            var html = Path.Combine(folder, "errors.html");
            SaveAs(html);
            Click("btnExport");
            // Line breaks inside a message become br tags in the HTML.
            Assert.Contains("<td>Job 42 failed<br>System.InvalidOperationException: The job was cancelled", File.ReadAllText(html));

            var log = Path.Combine(folder, "errors.log");
            SaveAs(log);
            Click("btnExport");
            // Exporting as a log opens the new file at once as the current log.
            Assert.Equal(log, viewer.CurrentLogFile.File.FullName);
            WaitFor(() => !viewer.CurrentLogFile.Loading);
            // The exported file is read back as one entry whose message keeps its three lines.
            Assert.Equal(3, viewer.CurrentLogFile.Items.Single().Message.Split('\n').Length);
        }

        [Fact]
        public void PrettyPrintIndentsXmlAndJsonAndLeavesOtherTextAsItIs()
        {
            var path = Path.Combine(folder, "api.log");
            File.WriteAllLines(path, new[]
            {
                "2026-12-01 10:00:00,000 [1] INFO  App.Api - Request {\"id\":42,\"tags\":[\"a\"]}",
                "2026-12-01 10:00:01,000 [1] INFO  App.Api - Reply <reply><code>200</code></reply>",
                "2026-12-01 10:00:02,000 [1] INFO  App.Api - Broken {\"id\":",
            });
            Open(path);
            Click("btnPrettyJson");
            // Pretty JSON breaks the line before the object and indents its members by two spaces.
            Assert.Contains("Request " + Environment.NewLine + "{" + Environment.NewLine + "  \"id\": 42,", Text.Text);
            // Column 0, row 2: the third entry, whose JSON is cut short.
            Grid.CurrentCell = Grid[0, 2];
            // Text that does not parse is shown as written.
            Assert.EndsWith("Broken {\"id\":", Text.Text);
            Click("btnPrettyXml");
            Grid.CurrentCell = Grid[0, 1];
            Assert.Contains("<reply>" + Environment.NewLine + "  <code>200</code>", Text.Text);
            Click("btnPrettyNumbers");
            // One character of "200" is selected so that its colour can be read.
            Text.Select(Text.Text.IndexOf("200"), 1);
            Assert.Equal(Color.Blue.ToArgb(), Text.SelectionColor.ToArgb());
            Click("btnPrettyUnformatted");
            Click("btnChkWordWrap");
            Assert.True(Text.WordWrap);
        }

        [Fact]
        public void AFileReloadsWithAnEncodingOpensInPartsOrComesFromTheClipboard()
        {
            var path = Path.Combine(folder, "latin.log");
            // Written as ISO-8859-1, so é is stored as a single byte; reloading with that encoding
            // must read it back as é.
            File.WriteAllText(path, "2026-12-01 10:00:00,000 [1] INFO  App.Main - Caf\u00e9\n", Encoding.GetEncoding("iso-8859-1"));
            var logFile = Open(path);
            ChooseInMenu("btnReloadWith", "iso-8859-1");
            WaitFor(() => !logFile.Loading);
            Assert.Equal("Caf\u00e9", logFile.Items.Single().Message);

            var big = Path.Combine(folder, "big.log");
            // Each line is 45 characters of prefix plus 974 x's, 1019 in all.
            var line = "2026-12-01 10:00:00,000 [1] INFO  App.Main - " + new string('x', 974);
            // 2048 lines, about 2 MB, twice what the part holds.
            File.WriteAllLines(big, Enumerable.Repeat(line, 2048));
            Open(big);
            ChooseInMenu("btnOpenPart", "Last 1 MB");
            var part = viewer.CurrentLogFile;
            WaitFor(() => !part.Loading);
            Assert.Equal("big.log (last 1 MB)", part.Name);
            // 1048576 / (1019 + 1) = 1028, where the +1 counts a one-character newline; one line
            // fewer is allowed for a partial line at the cut.
            var lines = 1024 * 1024 / (line.Length + 1);
            Assert.InRange(part.Items.Count, lines - 1, lines);

            Clipboard.SetText("2026-12-01 10:00:00,000 [1] INFO  App.Main - Pasted" + Environment.NewLine);
            Click("btnFileFromClipboard");
            var pasted = viewer.CurrentLogFile;
            WaitFor(() => !pasted.Loading);
            // Pasted text becomes a log held in memory.
            Assert.True(pasted.IsInMemory());
            Assert.Equal("Pasted", pasted.Items.Single().Message);
            Clipboard.Clear();
            // With the clipboard empty, the command shows a message instead.
            Assert.Contains("no text", MessageOf("btnFileFromClipboard"));
        }

        [Fact]
        public void GridOptionsFullScreenAndSkinsTakeEffectAndPersist()
        {
            Open(Copy("app.log"));
            ChooseInMenu("btnColumns", "Thread");
            // Hiding Thread leaves 4 of the 5 columns.
            Assert.False(Grid.MainView.Columns["Thread"].Visible);
            Assert.Equal(4, Grid.ColumnCount);
            ChooseInMenu("btnColumns", "Thread");
            // Choosing it again shows the column, leaving nothing hidden in the settings.
            Assert.Empty(AppSettings.Current.Options.HiddenColumns);
            ChooseInMenu("btnGridView", "Message Preview");
            Assert.True(Grid.MainView.OptionsView.ShowPreview);
            ChooseInMenu("btnGridView", "Single Line");
            ChooseInMenu("btnGridMessageSize", "100 Characters");
            // The choice sets a static DevExpress limit, which outlives this window and is
            // therefore changed again on the next line.
            Assert.Equal(100, DevExpress.Utils.Paint.MultiColorDrawStringParams.MaxTextLength);
            ChooseInMenu("btnGridMessageSize", "3000 Characters");

            Click("btnFullScreen");
            // Full screen drops the border, and a second click brings one back.
            Assert.Equal(FormBorderStyle.None, viewer.FormBorderStyle);
            Click("btnFullScreen");
            Assert.NotEqual(FormBorderStyle.None, viewer.FormBorderStyle);

            var skins = (BarSubItem)viewer.Controls.OfType<RibbonControl>().Single().Items.First(i => i.Name == "btnSkins");
            skins.ItemLinks.Single(l => l.Caption == "Dark").Item.PerformClick();
            // The dark skin paints the grid background 45, 45, 48.
            Assert.Equal(Color.FromArgb(45, 45, 48), Grid.BackgroundColor);
            skins.ItemLinks.Single(l => l.Caption == "Light").Item.PerformClick();
            Assert.Equal(Veltevik.Windows.Common.Util.ApplicationSkinTone.Light, AppSettings.Appearance.Skin);
            // The skin is also written to the settings file.
            Assert.Contains("<Skin>Light</Skin>", File.ReadAllText(AppSettings.FilePath));
        }
    }
}
