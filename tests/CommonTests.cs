/*
 * Unit tests for the shared log types, built directly with no window. LogEntry is checked for its
 * field, string, unknown-line and property stores, its serialization and its copying.
 * FieldColumnInfo is checked for per-file field names, width and cloning; SearchHighlightCriteria
 * for equality and hashing; and the two exception types for their messages and serialization. Each
 * test checks only the values the objects keep, so these classes run outside the main window
 * collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Veltevik.LogViewer.Common;
using Xunit;

namespace Veltevik.Tests
{
    public class LogEntryTests
    {
        /// <summary>
        /// Memory manager stub. Its RecommendedSize of 3 makes a LogEntry built with it start with
        /// three string slots.
        /// </summary>
        class Mem : ILogMem { public byte RecommendedSize => 3; }

        [Fact]
        public void FieldsStringsUnknownAndPropertiesKeepTheirValues()
        {
            var entry = new LogEntry();
            entry.Logger = "App.Main";
            entry.Message = "first";
            // The second assignment replaces the first rather than adding to it.
            entry.Message = "second";
            entry.Thread = "7";
            Assert.Equal("App.Main", entry.Logger);
            Assert.Equal("second", entry.Message);
            Assert.Equal("7", entry.Thread);
            // Exception is never set here, so it reads back null.
            Assert.Null(entry.Exception);

            entry.AddUnknown("part one");
            // Joins onto the last unknown line instead of starting a new one, leaving a single
            // element.
            entry.AppendLastUnknown(" and two");
            Assert.Equal(new[] { "part one and two" }, entry.Unknown);

            entry.AddString("a");
            entry.AddString("b");
            // Joins "c" onto slot 1, so slot 1 reads "bc" and slot 0 keeps "a".
            entry.AppendLastString("c");
            Assert.Equal("a", entry.GetString(0));
            Assert.Equal("bc", entry.GetString(1));
            // Index 5 is past the two stored strings, and the result is null rather than an
            // exception.
            Assert.Null(entry.GetString(5));

            Assert.False(entry.HasProperties);
            entry.AddProperty("user", "ann");
            // A repeated key overwrites the earlier value, so the last value wins.
            entry.AddProperty("user", "bob");
            Assert.Equal("bob", entry.Properties["user"]);

            using (var stream = new MemoryStream())
            {
                // A BinaryFormatter round trip, checking that a named field and the unknown lines
                // survive serialization.
                new BinaryFormatter().Serialize(stream, entry);
                stream.Position = 0;
                var copy = (LogEntry)new BinaryFormatter().Deserialize(stream);
                Assert.Equal("App.Main", copy.Logger);
                Assert.Equal(new[] { "part one and two" }, copy.Unknown);
            }
        }

        [Fact]
        public void OriginalTextIsTakenOnceAndCopySharesTheStores()
        {
            var entry = new LogEntry { LogFileLineNumber = 4 };
            entry.SetOriginalLogEntry(new System.Text.StringBuilder("line one"));
            // Only the first original text is kept. The second call leaves "line one", which
            // ToString returns.
            entry.SetOriginalLogEntry(new System.Text.StringBuilder("line two"));
            Assert.Equal("line one", entry.ToString());
            entry.Logger = "L";

            var copy = new LogEntry { LogFileLineNumber = 9 };
            // Copy takes the line number and the field stores from the source. Setting Logger on
            // the copy changes the source too, which shows the stores are shared rather than
            // duplicated.
            copy.Copy(entry);
            Assert.Equal(4, copy.LogFileLineNumber);
            Assert.Equal("L", copy.Logger);
            copy.Logger = "M";
            Assert.Equal("M", entry.Logger);

            var keeps = new LogEntry { LogFileLineNumber = 9 };
            // Copying from a fresh entry leaves the existing line number 9 in place.
            keeps.Copy(new LogEntry());
            Assert.Equal(9, keeps.LogFileLineNumber);
        }

        [Fact]
        public void MemoryManagerPreallocatesTheStrings()
        {
            var entry = new LogEntry(new Mem());
            Assert.True(entry.HasStrings);
            Assert.Equal(3, entry.Strings.Length);
            entry.SetString("x", 2);
            Assert.Equal("x", entry.GetString(2));
            // Without a memory manager, no string slots exist.
            Assert.False(new LogEntry((ILogMem)null).HasStrings);
        }
    }

    public class FieldColumnInfoTests
    {
        [Fact]
        public void FieldNamesPerFileWidthAndClone()
        {
            var info = new FieldColumnInfo(ElementType.Logger, "Logger", true, 2);
            info.AddFieldName("logger", @"C:\a.log");
            // The file path is compared ignoring case, so a second name for the same file is
            // dropped and "other" never appears.
            info.AddFieldName("other", @"c:\A.LOG");
            info.AddFieldName("c", @"C:\b.log");
            Assert.Equal(new[] { "logger", "c" }, info.FieldNames);
            Assert.Equal(new[] { @"C:\a.log", @"C:\b.log" }, info.LogFiles);

            // The first GetWidth call fixes the width at 80. Later calls with 120, and with 10 on
            // the clone, still return 80.
            Assert.Equal(80, info.GetWidth(80));
            Assert.Equal(80, info.GetWidth(120));
            // A width given to the constructor, here 50, wins over the 80 passed in.
            Assert.Equal(50, new FieldColumnInfo(ElementType.Date, true, 50).GetWidth(80));

            // The clone has its own name and file lists. Adding to it leaves the original with two
            // names, while the clone keeps the width of 80.
            var clone = info.Clone();
            clone.AddFieldName("d", @"C:\c.log");
            Assert.Equal(2, info.FieldNames.Length);
            Assert.Equal(3, clone.FieldNames.Length);
            Assert.Equal(80, clone.GetWidth(10));
            // ToString gives the column name; without a name, it gives the element type's name.
            Assert.Equal("Logger", clone.ToString());
            Assert.Equal("Date", new FieldColumnInfo(ElementType.Date, true).ToString());
        }

        [Fact]
        public void TypeGroupings()
        {
            // NonContinuousString counts as a string type and UtcDate as a date type, while
            // Message is not a date.
            Assert.True(new FieldColumnInfo(ElementType.NonContinuousString, true).IsString());
            Assert.True(new FieldColumnInfo(ElementType.UtcDate, true).IsDate());
            Assert.False(new FieldColumnInfo(ElementType.Message, true).IsDate());
        }
    }

    public class SearchHighlightCriteriaTests
    {
        [Fact]
        public void EqualityIgnoresColoursAndMatchesTheHash()
        {
            // The two criteria differ only in their last three arguments, yet compare equal and
            // hash alike, so a dictionary or set treats them as one.
            var a = new SearchHighlightCriteria("error", false, true, false, 1, 2, true);
            var b = new SearchHighlightCriteria("error", false, true, false, 5, 6, false);
            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.Equal(a, a.Clone());
            // Changing either of the first two flags breaks equality.
            Assert.False(a.Equals(new SearchHighlightCriteria("error", true, true, false, 1, 2, true)));
            Assert.False(a.Equals(new SearchHighlightCriteria("error", false, false, false, 1, 2, true)));
            // Null handling: an instance never equals null, the static Equals treats two nulls as
            // equal, and null against an instance is not equal.
            Assert.False(a.Equals((SearchHighlightCriteria)null));
            Assert.True(SearchHighlightCriteria.Equals((SearchHighlightCriteria)null, null));
            Assert.False(SearchHighlightCriteria.Equals(null, a));
            // These option values select OrdinalIgnoreCase as the comparison.
            Assert.Equal(System.StringComparison.OrdinalIgnoreCase, a.ComparisonMethod);
        }
    }

    public class ExceptionTests
    {
        [Fact]
        public void ParseExceptionCollectsFriendlyMessages()
        {
            var e = new ParseException("bad date", "the line");
            e.AddUserFriendlyMessage("check the pattern");
            Assert.Equal("bad date", e.Message);
            Assert.Equal("the line", e.Line);
            // The friendly messages start with the exception message, followed by each added
            // message.
            Assert.Equal(new[] { "bad date", "check the pattern" }, e.UserFriendlyMessages);

            var list = new List<string> { "one" };
            // This constructor keeps the given list itself rather than a copy, so an item added
            // afterwards still shows up.
            var shared = new ParseException(list);
            list.Add("two");
            Assert.Equal(2, shared.UserFriendlyMessages.Count);
            // The parameterless constructor starts with an empty list.
            Assert.Empty(new ParseException().UserFriendlyMessages);
        }

        [Fact]
        public void LogFileLoadExceptionSurvivesSerialization()
        {
            // The line number of 12 and the inner IOException must both survive the round trip
            // along with the message.
            var original = new LogFileLoadException("cannot load", 12, new IOException("locked"));
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, original);
                stream.Position = 0;
                var copy = (LogFileLoadException)formatter.Deserialize(stream);
                Assert.Equal("cannot load", copy.Message);
                Assert.IsType<IOException>(copy.InnerException);
                Assert.Equal(12, copy.LineNumber);
            }
        }
    }
}
