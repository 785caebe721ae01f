/*
 * Holds one highlight search: the text, how to match it, the ARGB colors for matches, and whether
 * it is kept in the workspace. Equality and hashing use only the text and the three matching
 * flags, so two criteria that differ only in colors or the workspace flag compare equal.
 */
using System;

namespace Veltevik.LogViewer.Common
{
    /// <summary>
    /// Stores the criteria for search highlight operations.
    /// This object is not a UI object but is placeholder for the information that will need to be passed
    /// throughout the application.
    /// </summary>
    public class SearchHighlightCriteria
    {   
        public SearchHighlightCriteria(string text, bool caseSensitive, bool findWholeWord, bool isRegex, int foreColorArgb, int backColorArgb, bool includeInWorkspace)
        {
            Text = text;
            CaseSensitive = caseSensitive;
            FindWholeWord = findWholeWord;
            IsRegex = isRegex;
            ForeColorArgb = foreColorArgb;
            BackColorArgb = backColorArgb;
            IncludeInWorkspace = includeInWorkspace;
        }

        public SearchHighlightCriteria Clone()
        {
            return new SearchHighlightCriteria(Text, CaseSensitive, FindWholeWord, IsRegex, ForeColorArgb, BackColorArgb, IncludeInWorkspace);
        }

        public string Text { get; set; }

        public bool CaseSensitive { get; set; }

        /// <summary>
        /// Unlike the other settings, IsRegex and FindWholeWord can be set only through the
        /// constructor or Clone.
        /// </summary>
        public bool IsRegex { get; }

        public bool FindWholeWord { get; }

        public int BackColorArgb { get; set; }

        public int ForeColorArgb { get; set; } 
        
        public bool IncludeInWorkspace { get; set; }

        public override string ToString()
        {
            return $"{Text}";
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SearchHighlightCriteria);
        }

        public bool Equals(SearchHighlightCriteria other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // string.Equals compares Text ordinally and case-sensitively whatever CaseSensitive
            // holds, and two null texts count as equal.
            return string.Equals(Text, other.Text) 
                && CaseSensitive == other.CaseSensitive 
                && IsRegex == other.IsRegex 
                && FindWholeWord == other.FindWholeWord;
        }

        /// <summary>
        /// Two nulls or the same instance are equal. Otherwise the instance Equals decides, and it
        /// returns false when b is null.
        /// </summary>
        public static bool Equals(SearchHighlightCriteria a, SearchHighlightCriteria b)
        {
            if (ReferenceEquals(a, b))
                return true;

            // Both null was caught above, so when a is null b is not.
            if (ReferenceEquals(a, null))
                return false;

            return a.Equals(b);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Text hashes as 0. Each step multiplies by the prime 397 and XORs in the
                // next flag, and unchecked lets the multiply wrap on overflow.
                var hashCode = Text?.GetHashCode() ?? 0;
                hashCode = (hashCode * 397) ^ CaseSensitive.GetHashCode();
                hashCode = (hashCode * 397) ^ IsRegex.GetHashCode();
                hashCode = (hashCode * 397) ^ FindWholeWord.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Maps CaseSensitive to a StringComparison: Ordinal when set, OrdinalIgnoreCase otherwise.
        /// </summary>
        public StringComparison ComparisonMethod => CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
    }
}
