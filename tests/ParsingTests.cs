/*
 * Unit tests that need no main window, for pattern parsing, the batched text reader, the level
 * counters and level-based grid styling. Each test builds its parser, reader, counter or builder
 * directly and checks the fields, warnings and results on hand-made lines or a temporary file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Counting;
using GridStyling;
using Veltevik.LogViewer.Common;
using Veltevik.LogViewer.Log;
using Veltevik.LogViewer.LogParsers;
using Veltevik.LogViewer.Settings;
using Veltevik.LogViewer.Settings.Sets;
using Xunit;

namespace Veltevik.Tests
{
    public class ParsingTests
    {
        [Fact]
        public void APatternParsesItsFieldsAndRefusesOtherLines()
        {
            // Short elements: %d with a time format, %-5p a padded level, %c the logger, %x the
            // NDC, %% a literal percent, %m the message and %n the newline.
            var parser = new PatternParser("%d{HH:mm:ss} %-5p %c %x %% %m%n");
            var entry = new LogEntry();
            // The padded level, WARN followed by two spaces, still yields WARN, and the literal %
            // is used up between the NDC and the message.
            Assert.Equal(ParseResult.Success, parser.Parse("10:15:30 WARN  Db.Pool ctx-1 % pool low", entry));
            Assert.Equal(new TimeSpan(10, 15, 30), entry.Date.TimeOfDay);
            Assert.Equal("WARN", entry.Priority);
            Assert.Equal("Db.Pool", entry.Logger);
            Assert.Equal("ctx-1", entry.NDC);
            Assert.Equal("pool low", entry.Message);
            Assert.Equal("10:15:30 WARN  Db.Pool ctx-1 % pool low", entry.OriginalLogEntry);
            // A pattern made only of known elements gives null rather than an empty list.
            Assert.Null(parser.GetWarnings());
            // The supported columns follow the pattern's order and leave out the literal and the
            // newline.
            Assert.Equal(new[] { "Date", "Level", "Logger", "NDC", "Message" }, parser.GetSupportedTypes().Select(c => c.ToString()));

            // An indented stack line does not start with a time, so it is a continuation and not
            // an entry.
            Assert.False(parser.IsLogEntry("   at Db.Pool.Open()"));
            // Hour 99 is not a valid time, so the line is refused even though the rest matches.
            Assert.False(parser.IsLogEntry("99:15:30 WARN  Db.Pool ctx-1 % a date that is not one"));
            Assert.Equal(ParseResult.Fail, parser.Parse("no match", new LogEntry()));
        }

        [Fact]
        public void ADateFollowedByASpaceTakesTheWholeDateThatItsFormatWrites()
        {
            // %date with no format, followed by a space, must take both words, date and time, that
            // its default format writes.
            var parser = new ParserConfiguration { Pattern = "%date %-5level %logger - %message%newline" }.CreateParser(new FileInfo("app.log"));
            var entry = new LogEntry();
            // The date and the time with milliseconds become one DateTime whose millisecond part
            // is 250.
            Assert.Equal(ParseResult.Success, parser.Parse("2026-12-01 10:00:00,250 WARN  Db.Pool - pool low", entry));
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0, 250), entry.Date);
            Assert.Equal(new[] { "WARN", "Db.Pool", "pool low" }, new[] { entry.Priority, entry.Logger, entry.Message });

            // A custom format that contains spaces is still taken whole before the message.
            parser = new ParserConfiguration { Pattern = "%date %message", DateFormat = "ddd dd MMM yyyy HH:mm" }.CreateParser(new FileInfo("app.log"));
            Assert.Equal(ParseResult.Success, parser.Parse("Tue 01 Dec 2026 10:05 pool low", entry));
            Assert.Equal(new DateTime(2026, 12, 1, 10, 5, 0), entry.Date);
            Assert.Equal("pool low", entry.Message);

            // The standard format G, a general date with long time, also ends before the message.
            parser = new ParserConfiguration { Pattern = "%date %message", DateFormat = "G" }.CreateParser(new FileInfo("app.log"));
            Assert.Equal(ParseResult.Success, parser.Parse("12/01/2026 10:05:00 pool low", entry));
            Assert.Equal("pool low", entry.Message);
        }

        [Fact]
        public void APatternWarnsOfWhatItCannotRead()
        {
            // An unknown element is reported and read as text; it still takes a value, x, which
            // GetString(0) returns.
            Assert.Equal(new[] { "Unknown conversion element %foo; it is read as text." }, new PatternParser("%foo - %m").GetWarnings());
            Assert.Equal(new[] { "The pattern has no conversion elements." }, new PatternParser("plain text").GetWarnings());
            var entry = new LogEntry();
            Assert.Equal(ParseResult.Success, new PatternParser("%foo - %m").Parse("x - y", entry));
            Assert.Equal("x", entry.GetString(0));
        }

        [Fact]
        public void TheReaderJoinsContinuationLinesAndReadsInBatches()
        {
            var path = Path.GetTempFileName();
            try
            {
                var text = new StringBuilder("a line before the first entry\n");
                // BatchSize + 5 entries give one full batch and five entries left over.
                for (var i = 0; i < TextLogReader.BatchSize + 5; i++)
                    text.Append($"2026-12-01 10:00:00,000 [{i}] INFO  App - entry {i}\n");
                // Two closing lines with no date join the last entry.
                text.Append("continued\n  and again\n");
                File.WriteAllText(path, text.ToString());
                var file = new FileInfo(path);

                using (var reader = new TextLogReader(new PatternParser(LogViewer.Plugins.ParserSelector.DefaultPattern)))
                {
                    // Reads from offset 0 to the file length; the first call returns exactly one
                    // batch.
                    var first = reader.InitializeRead(null, file, 0, file.Length);
                    Assert.Equal(TextLogReader.BatchSize, first.Count);
                    Assert.Equal("entry 0", first[0].Message);
                    Assert.Equal(2, first[0].LogFileLineNumber);
                    Assert.True(reader.HasNextBatch(file.Length));

                    var second = reader.NextBatch();
                    Assert.Equal(5, second.Count);
                    // The fifth entry of the second batch, numbered BatchSize + 4, carries both
                    // continuation lines, joined with Environment.NewLine although the file uses
                    // \n.
                    Assert.Equal("entry " + (TextLogReader.BatchSize + 4) + Environment.NewLine + "continued" + Environment.NewLine + "  and again", second[4].Message);
                    Assert.False(reader.HasNextBatch(file.Length));
                    Assert.True(reader.AtEndOfFile(file.Length));
                    // At the end NextBatch returns an empty list, not null.
                    Assert.Empty(reader.NextBatch());
                }
            }
            finally
            {
                // The temporary file is deleted even when an assertion fails.
                File.Delete(path);
            }
        }
    }

    public class CountingTests
    {
        /// <summary>
        /// Builds an item at index 0 holding only the fields the counters read.
        /// </summary>
        private static LogItem Item(string level, string thread, string logger)
        {
            return new LogItem(new LogEntry { Priority = level, Thread = thread, Logger = logger }, 0);
        }

        [Fact]
        public void CountersCountLevelsThreadsAndLoggersAndReportChanges()
        {
            var counters = new LogCounters();
            var changed = new System.Collections.Generic.List<string>();
            ((INotifyPropertyChanged)counters).PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Seven items: lower-case warn counts as Warn, ERROR and FATAL both count as Error,
            // and the null and NOTE items count only as records; threads 1, 2 and 3 and loggers A,
            // B and C give three each.
            counters.Count(new[] { Item("DEBUG", "1", "A"), Item("INFO", "1", "B"), Item("warn", "2", "A"), Item("ERROR", "2", "C"), Item("FATAL", "3", "C"), Item(null, null, null), Item("NOTE", "3", "C") });
            Assert.Equal(7, counters.Records);
            Assert.Equal(1, counters.Debug);
            Assert.Equal(1, counters.Info);
            Assert.Equal(1, counters.Warn);
            Assert.Equal(2, counters.Error);
            Assert.Equal(3, counters.Threads);
            Assert.Equal(3, counters.Loggers);
            // Records is the last property change raised.
            Assert.Equal("Records", changed.Last());

            changed.Clear();
            // One INFO item on a known thread and logger raises neither Threads nor Debug, since
            // neither changed.
            counters.Count(new[] { Item("INFO", "1", "A") });
            Assert.DoesNotContain("Threads", changed);
            Assert.DoesNotContain("Debug", changed);

            counters.Reset();
            // Reset sets every counter to zero, and ToString lists the counters in this fixed
            // order.
            Assert.Equal("Records: 0   Debug: 0   Info: 0   Warn: 0   Error: 0   Threads: 0   Loggers: 0", counters.ToString());
        }
    }

    public class LevelStyleTests
    {
        [Fact]
        public void LevelKeysAreGroupedByTheLevelTheyStandFor()
        {
            // WARNING is grouped under WARN as a child, while NOTE, an unknown key, stays top
            // level with the level Unknown.
            var levels = new AppSettings().GetLevels(new[] { "WARN", "ERROR", "WARNING", "NOTE" });
            Assert.Equal(new[] { "WARN", "ERROR", "NOTE" }, levels.Select(l => l.Key));
            Assert.Equal(new[] { "WARNING" }, levels[0].Children.Select(c => c.Key));
            Assert.Equal(LogLevel.Unknown, levels[2].Level);
        }

        [Fact]
        public void RulesCoverEachLevelAndLeaveOutKeysWithTheirOwnColours()
        {
            var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Level" };
            var colors = new ColorSet();
            colors.CustomColors.Add(new CustomColorPair { LogLevel = new Veltevik.LogViewer.Log.PriorityDetection.LogLevelDescriptor { Key = "WARNING", Level = LogLevel.Warn } });

            // DEBUG and TRACE share one rule; WARNING, which has its own custom colour, gets a
            // separate rule after the level rules.
            var rules = new LevelStyleBuilder(column, new[] { "DEBUG", "TRACE", "WARN", "WARNING", "NOTE" }).BuildConditions(colors);
            Assert.Equal(new[] { "[Level] == 'DEBUG' OR [Level] == 'TRACE'", "[Level] == 'WARN'", "[Level] == 'NOTE'", "[Level] == 'WARNING'" }, rules.Select(r => r.Expression));
            Assert.All(rules, r => Assert.True(r.ApplyToRow));
            Assert.Equal(colors.Debug.BackColor, rules[0].Appearance.BackColor);

            // Without a column, no rules are built.
            Assert.Empty(new LevelStyleBuilder(null, new[] { "DEBUG" }).BuildConditions(colors));
            // LogLevel.None takes the Info colours.
            Assert.Same(colors.Info, LevelStyleBuilder.GetColorPair(colors, LogLevel.None));
        }
    }
}
