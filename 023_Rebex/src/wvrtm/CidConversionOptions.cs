/*
 * Holds the settings for converting cid references: four public boolean switches, two inabz scheme
 * values and an internal-only flag, each kept in a backing field behind plain get/set properties
 * with no checks, so callers may change any of them in any order.
 */
namespace wvrtm
{
    internal class CidConversionOptions
    {
        #region fields
        private bool convertCids;
        private bool resolveCids;
        private bool convertToAttachmentReferences;
        private bool keepUnresolved;
        private inabz relativeScheme;
        private inabz absoluteScheme;
        private bool isInternal;
        #endregion

        #region properties

        public bool ConvertCids
        {
            get { return convertCids; }
            set { convertCids = value; }
        }

        public bool ResolveCids
        {
            get { return resolveCids; }
            set { resolveCids = value; }
        }

        public bool ConvertToAttachmentReferences
        {
            get { return convertToAttachmentReferences; }
            set { convertToAttachmentReferences = value; }
        }

        public bool KeepUnresolved
        {
            get { return keepUnresolved; }
            set { keepUnresolved = value; }
        }

        public inabz RelativeScheme
        {
            get { return relativeScheme; }
            set { relativeScheme = value; }
        }

        public inabz AbsoluteScheme
        {
            get { return absoluteScheme; }
            set { absoluteScheme = value; }
        }

        /// <summary>
        /// Unlike the other settings, this flag is visible only inside the assembly.
        /// </summary>
        internal bool IsInternal
        {
            get { return isInternal; }
            set { isInternal = value; }
        }
        #endregion

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances. ResolveCids and
        /// ConvertToAttachmentReferences start true, while ConvertCids, KeepUnresolved and
        /// IsInternal keep the bool default of false.
        /// </summary>
        internal CidConversionOptions()
        {
            ResolveCids = true;
            ConvertToAttachmentReferences = true;
            RelativeScheme = inabz.mujxx;
            AbsoluteScheme = inabz.yifjk;
        }
    }
}
