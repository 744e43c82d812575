namespace Rebex.Mail.Data
{
    /// <summary>
    /// Determines settings for individual checkers of the where clause.
    /// </summary>
    internal class ValueTreating
    {
        /// <summary>
        /// Defaults describe a loose match: not direct, substring and subset both allowed, value
        /// anywhere in the middle, content at the lead. Callers tighten only what they need.
        /// </summary>
        private bool isDirectAssignment = false;

        /// <summary>
        /// Value is directly assigned.
        /// </summary>
        public bool IsDirectAssignment
        {
            get { return isDirectAssignment; }
            set { isDirectAssignment = value; }
        }

        private bool allowSubstring = true;

        /// <summary>
        /// Value may be a substring of another value.
        /// </summary>
        public bool AllowSubstring
        {
            get { return allowSubstring; }
            set { allowSubstring = value; }
        }

        private bool allowSubset = true;

        /// <summary>
        /// Value may be a subset of another value.
        /// </summary>
        public bool AllowSubset
        {
            get { return allowSubset; }
            set { allowSubset = value; }
        }

        private bool hasSameOptimizedFields = false;

        /// <summary>
        /// Value has same optimized fields.
        /// </summary>
        public bool HasSameOptimizedFields
        {
            get { return hasSameOptimizedFields; }
            set { hasSameOptimizedFields = value; }
        }

        /// <summary>
        /// Applies to the compared value and differs from ContentPosition, which defaults to Lead
        /// instead.
        /// </summary>
        private SubstringPosition valuePosition = SubstringPosition.Middle;

        /// <summary>
        /// Position of the value within another value.
        /// </summary>
        public SubstringPosition ValuePosition
        {
            get { return valuePosition; }
            set { valuePosition = value; }
        }

        /// <summary>
        /// Kept apart from ValuePosition so content and value can be anchored differently within
        /// one search.
        /// </summary>
        private SubstringPosition contentPosition = SubstringPosition.Lead;

        /// <summary>
        /// Position of the content within another content.
        /// </summary>
        public SubstringPosition ContentPosition
        {
            get { return contentPosition; }
            set { contentPosition = value; }
        }

        private bool isFlagged = false;

        /// <summary>
        /// Internal, unlike the other settings, so only code inside the assembly can set it.
        /// </summary>
        internal bool IsFlagged
        {
            get { return isFlagged; }
            set { isFlagged = value; }
        }

        /// <summary>
        /// Internal constructor means instances are created only within the assembly, always
        /// starting from the defaults above.
        /// </summary>
        internal ValueTreating()
        {
        }
    }
}
