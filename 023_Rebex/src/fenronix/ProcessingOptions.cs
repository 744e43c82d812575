/*
 * Holds a mutable set of processing switches: four public flags, two qnnug modes and an
 * assembly-only IsInternal flag, each a plain field behind a property that stores any value
 * without checks.
 */
namespace fenronix
{
    class ProcessingOptions
    {
        bool strict;
        bool allowExtensions, allowUnicode, legacyMode;
        qnnug primaryMode, secondaryMode;
        bool isInternal;
        public bool Strict
        {
            get { return strict; }
            set { strict = value; }
        }
        public bool AllowExtensions
        {
            get { return allowExtensions; }
            set { allowExtensions = value; }
        }
        public bool AllowUnicode
        {
            get { return allowUnicode; }
            set { allowUnicode = value; }
        }
        public bool LegacyMode
        {
            get { return legacyMode; }
            set { legacyMode = value; }
        }
        public qnnug PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }
        public qnnug SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }
        /// <summary>
        /// Only code in this assembly can read or set this flag.
        /// </summary>
        internal bool IsInternal {
            get { return isInternal; }
            set { isInternal = value; } }
        /// <summary>
        /// Only this assembly can create an instance. Extensions and Unicode start enabled, while
        /// Strict, LegacyMode and IsInternal keep the field default of false.
        /// </summary>
        internal ProcessingOptions()
        {
            AllowExtensions = true;
            AllowUnicode = true;
            PrimaryMode = qnnug.dokht;
            SecondaryMode = qnnug.ffeja;
        }
    }
}
