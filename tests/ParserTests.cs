/*
 * Drives the parser wizard and the parser editor through the main window on logs that the default
 * pattern cannot read. Also checks how saved parser configurations compete with the default
 * pattern when a file is opened. The editor form is answered before the command that opens it, and
 * the pattern it keeps ends up in AppSettings.Current.Parsers. WithSaved puts a configuration
 * first in the settings and reloads the selector around its steps, then removes it again even when
 * an assertion fails, so later tests see the usual list.
 */
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using Veltevik.LogViewer.LogParsers;
using Veltevik.LogViewer.Plugins;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Viewer;
using Xunit;

namespace Veltevik.Tests
{
    /// <summary>
    /// The parser wizard and editor on logs that the default pattern does not read.
    /// </summary>
    [Collection("Main window")]
    public class ParserTests : MainWindowTests
    {
        /// <summary>
        /// Presses OK in the editor; a pattern with an unknown element keeps the editor open.
        /// </summary>
        private static void Apply(ParserEditorForm editor) => Named<SimpleButton>(editor, "btnOk").PerformClick();

        [Fact]
        public void TheWizardFindsAPatternThatTheUserAdjustsAndRefusesAnUnknownElement()
        {
            var path = Path.Combine(folder, "pipes.log");
            // The third line has no time or level, so it must join the ERROR entry as a
            // continuation.
            File.WriteAllLines(path, new[] { "10:00:00.000 | INFO | Started", "10:00:01.500 | ERROR | Broke", "   at the pipe" });
            var refused = false;
            var preview = string.Empty;
            SaveAs(path, "Open");
            Answer<ParserEditorForm>(editor =>
            {
                // %bogus is not a known element, so OK leaves the editor visible, which refused
                // records.
                Named<ComboBoxEdit>(editor, "cboPattern").Text = "%date{HH:mm:ss.fff} | %level | %bogus";
                Apply(editor);
                refused = editor.Visible;
                Named<ComboBoxEdit>(editor, "cboPattern").Text = "%date{HH:mm:ss.fff} | %level | %message";
                preview = Named<MemoEdit>(editor, "txtPreview").Text;
                Apply(editor);
            });
            Click("btnParserWizard");
            Assert.True(refused);
            // The preview shows the columns that the pattern does not fill as empty cells between
            // the separators.
            Assert.Contains("| ERROR |  |  | Broke", preview);
            var logFile = viewer.CurrentLogFile;
            WaitFor(() => !logFile.Loading);
            Assert.Equal(new[] { "INFO", "ERROR" }, logFile.Items.Select(i => i.Level));
            // The continuation line is appended to the message after a newline.
            Assert.Equal("Broke" + System.Environment.NewLine + "   at the pipe", logFile.Items[1].Message);
            Assert.Contains(AppSettings.Current.Parsers, p => p.Pattern == "%date{HH:mm:ss.fff} | %level | %message");
        }

        [Fact]
        public void TheEditorReadsFrenchMonthNamesOnceTheCultureIsAdded()
        {
            var path = Path.Combine(folder, "french.log");
            // Only the second line, with a French month name, matches the pattern applied later,
            // so the log ends with a single item.
            File.WriteAllLines(path, new[] { "2026-12-01 10:00:00,000 [1] INFO  App.Main - Started", "01 d\u00e9cembre 2026 10:00:05,000 [2] WARN  App.Fr - Attention" });
            var logFile = Open(path);
            Answer<ParserEditorForm>(editor =>
            {
                // The culture form is answered inside the editor's handler, before Add Culture
                // opens it.
                Answer<global::LogViewer.Culture.AddCultureForm>(form =>
                {
                    Named<LookUpEdit>(form, "cboCulture").Text = "fr-FR";
                    Named<SimpleButton>(form, "btnAdd").PerformClick();
                });
                Named<SimpleButton>(editor, "btnAddCulture").PerformClick();
                Named<ComboBoxEdit>(editor, "cboPattern").Text = "%date{dd MMMM yyyy HH:mm:ss,fff} [%thread] %-5level %logger - %message";
                Apply(editor);
            });
            // Ctrl+P, Ctrl+E: the chord of the Parser Editor, whose first key alone is Log Level Filter's.
            foreach (var key in new[] { System.Windows.Forms.Keys.P, System.Windows.Forms.Keys.E })
                typeof(DevExpress.XtraBars.Ribbon.RibbonForm).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(viewer, new object[] { new System.Windows.Forms.Message(), System.Windows.Forms.Keys.Control | key });
            WaitFor(() => !logFile.Loading);
            Assert.Equal("fr-FR", logFile.Configuration.Culture);
            // The date reads correctly only because fr-FR is now the culture of the log's
            // configuration.
            Assert.Equal(new System.DateTime(2026, 12, 1, 10, 0, 5), logFile.Items.Single().Date);
            Assert.Contains("fr-FR", AppSettings.Current.Cultures);
        }

        /// <summary>
        /// Runs the steps with the configuration saved first among the parsers.
        /// </summary>
        private static void WithSaved(ParserConfiguration saved, System.Action steps)
        {
            // Inserting at index 0 ranks the saved configuration ahead of the others;
            // LoadDefinitions refreshes the selector, and WaitFor polls until the configuration
            // appears.
            AppSettings.Current.Parsers.Insert(0, saved);
            ParserSelector.LoadDefinitions();
            WaitFor(() => ParserSelector.Configurations.Contains(saved));
            try
            {
                steps();
            }
            finally
            {
                AppSettings.Current.Parsers.Remove(saved);
                ParserSelector.LoadDefinitions();
                WaitFor(() => !ParserSelector.Configurations.Contains(saved));
            }
        }

        [Fact]
        public void ASavedPatternThatAlsoReadsTheDefaultLayoutLeavesItToTheDefaultPattern()
        {
            // A pattern close to the default one, so it also reads default.log.
            var saved = new ParserConfiguration { Pattern = "%date %-5level %logger - %message%newline" };
            WithSaved(saved, () =>
            {
                var path = Copy("default.log");
                var ranked = LogViewerController.RankConfigurations(new FileInfo(path));
                // The saved configuration scores as high as the top of the ranking, yet the opened
                // file keeps the default pattern, so a tie goes to the default.
                Assert.Equal(ranked[0].Value, ranked.Single(r => r.Key == saved).Value);
                var logFile = Open(path);
                Assert.Equal(ParserSelector.DefaultPattern, logFile.Configuration.Pattern);
                Assert.Equal("WARN", logFile.Items[2].Level);
            });
        }

        [Fact]
        public void ASavedOneLetterCustomDateFormatReadsItsHourAndLeavesOtherLogsAlone()
        {
            // DateFormat H reads a bare hour.
            var saved = new ParserConfiguration { Pattern = "%date %-5level %logger - %message", DateFormat = "H" };
            WithSaved(saved, () =>
            {
                var hours = Path.Combine(folder, "hours.log");
                File.WriteAllLines(hours, new[] { "10 INFO  App.Main - Started" });
                // The hours file ranks the saved configuration first, and its single entry gets
                // hour 10.
                Assert.Equal(saved, LogViewerController.RankConfigurations(new FileInfo(hours))[0].Key);
                Assert.Equal(10, Open(hours).Items.Single().Date.Hour);
                // default.log is still read with the default pattern, and its third item is WARN.
                Assert.Equal("WARN", Open(Copy("default.log")).Items[2].Level);
            });
        }
    }
}
