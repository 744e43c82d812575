/*
 * Holds message-processing settings as mutable fields behind public properties, with defaults set
 * by the internal constructor. Each property reads or writes its backing field directly, so
 * settings can be changed in any order and no property checks or depends on another.
 */
using ProcessingMode = tzguv.ProcessingMode;
namespace MailCore
{
    internal class MessageProcessingOptions
    {
        /// <summary>
        /// The bool fields start false unless the constructor sets them.
        /// </summary>
        private bool strict;
        private bool parseHeaders;
        private bool decodeContent;
        private bool keepRawData;
        private ProcessingMode primaryMode;
        private ProcessingMode secondaryMode;
        /// <summary>
        /// Starts false and can be read or set only inside the assembly, through IsReadOnly.
        /// </summary>
        private bool isReadOnly;
        public bool Strict
        {
            get
            {
                return this.strict;
            }
            set
            {
                this.strict = value;
            }
        }
        public bool ParseHeaders
        {
            get
            {
                return this.parseHeaders;
            }
            set
            {
                this.parseHeaders = value;
            }
        }
        public bool DecodeContent
        {
            get
            {
                return this.decodeContent;
            }
            set
            {
                this.decodeContent = value;
            }
        }
        public bool KeepRawData
        {
            get
            {
                return this.keepRawData;
            }
            set
            {
                this.keepRawData = value;
            }
        }
        public ProcessingMode PrimaryMode
        {
            get
            {
                return this.primaryMode;
            }
            set
            {
                this.primaryMode = value;
            }
        }
        public ProcessingMode SecondaryMode
        {
            get
            {
                return this.secondaryMode;
            }
            set
            {
                this.secondaryMode = value;
            }
        }
        internal bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            set
            {
                this.isReadOnly = value;
            }
        }
        /// <summary>
        /// Being internal, only code in the same assembly can create instances. Strict, KeepRawData
        /// and IsReadOnly stay at the bool default of false, while header parsing and content
        /// decoding are turned on.
        /// </summary>
        internal MessageProcessingOptions()
        {
            this.ParseHeaders = true;
            this.DecodeContent = true;
            // A new instance pairs Default as the primary mode with Fallback as the secondary
            // mode, both taken from the aliased ProcessingMode type.
            this.PrimaryMode = ProcessingMode.Default;
            this.SecondaryMode = ProcessingMode.Fallback;
        }
    }
}
