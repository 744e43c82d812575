using System;

using Rebex.Net.Internal;
using Rebex.Security.Certificates;
using Rebex.Net;

#if !DOTNET10
#endif
#if !MONO
#endif

namespace Rebex.Net
{
    /// <summary> 
    /// Contains settings of Imap session. 
    /// </summary>
    [Serializable]
	public class ImapSettings : SslSettings
	{
        private ImapOptions options;

        /// <summary>
        /// Contains a number of references.
        /// </summary>
        [NonSerialized]
        internal int usage;

        bool normalizeInboxName;
        bool disableStatusOnSelectFolder;
        bool raiseEventsFromCurrentThread;
		bool enableKeywordCheck;
        bool useLargeBuffers;
        bool prepareForLoadingMessagesOnServer;

        //
        // construction
        //

        /// <summary> 
        /// Initializes a new instance of the <see cref="ImapSettings"/> class.
        /// </summary>
        public ImapSettings()
		{
			base.SslAllowedVersions = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12;
            NormalizeInboxName = true;
        }

        //
        // internal methods/properties
        //

        internal ImapOptions GetOptions()
        {
            return options;
        }

        internal void SetOptions(ImapOptions options)
        {
            this.options = options;
        }

        //
        // properties providing access to ImapOptions enumeration
        //

        private bool IsOptionSet(ImapOptions option)
        {
            return (options & option) == option;
        }

        private void SetOption(ImapOptions option, bool flag)
        {
            if (flag)
            {
                options |= option;
            }
            else
            {
                options &= ~option;
            }
        }

        /// <summary>
        /// Creates a copy of this <see cref="ImapSettings"/>.
        /// The reference counter of the copy is reset.
        /// </summary>
        public ImapSettings Clone()
        {
            ImapSettings copy = (ImapSettings)MemberwiseClone();
            copy.usage = 0;
            return copy;
        }

        #region Properties

		#region Imap options

		/// <summary>
		///  Gets or sets a boolean value indicating whether the session should ignore
		/// any errors in header lines.<br/>
		///  Default value is <c>false</c>.
		/// </summary>
		public bool IgnoreUnparsableHeaders
		{
		    get { return IsOptionSet(ImapOptions.IgnoreUnparsableHeaders); }
			set { SetOption(ImapOptions.IgnoreUnparsableHeaders, value); }
		}

        /// <summary>
        /// Gets or sets a boolean value indicating whether the name of the inbox folder is normalized.<br/>
		/// Default value is <c>true</c>.
        /// </summary>
        public bool NormalizeInboxName
        {
            get { return normalizeInboxName; }
            set { normalizeInboxName = value; }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the session should ignore
		/// any errors in message signatures.<br/>
		/// Default value is <c>false</c>.
        /// </summary>
        public bool IgnoreUnparsableSignatures
        {
            get { return IsOptionSet(ImapOptions.IgnoreUnparsableSignatures); }
            set { SetOption(ImapOptions.IgnoreUnparsableSignatures, value); }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether to use BODY.PEEK during message retrieval,
        /// which doesn't mark the message as read.<br/>
        /// Default value is <c>false</c>.
        /// </summary>
        public bool UsePeekForGetMessage
        {
            get { return IsOptionSet(ImapOptions.UsePeekForGetMessage); }
            set { SetOption(ImapOptions.UsePeekForGetMessage, value); }
        }

		/// <summary>
		/// Gets or sets a <see cref="Boolean"/> value indicating whether to disable the STATUS IMAP command when selecting a folder.
		/// </summary>
		public bool DisableStatusOnSelectFolder
		{
			get { return disableStatusOnSelectFolder; }
			set { disableStatusOnSelectFolder = value; }
		}

		/// <summary>
		/// Gets or sets a <see cref="Boolean"/> value indicating whether events forwarded from the connected server are raised by the current thread. 
		/// </summary>
		public bool RaiseEventsFromCurrentThread
		{
			get { return raiseEventsFromCurrentThread; }
			set { raiseEventsFromCurrentThread = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value indicating whether keyword support is checked.<br/>
        /// Default value is <c>false</c>.
		/// </summary>
		public bool EnableKeywordCheck
		{
			get { return enableKeywordCheck; }
			set { enableKeywordCheck = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value indicating whether to use large buffers (4 MB receive buffer, 256
		/// KB send buffer) for TCP communication. This setting can improve performance of bulk data
		/// transfers, but could cause problems if there are network devices (such as firewalls or
		/// load balancers) on the way which have a limited buffer size.<para/>
		/// Default value is <c>false</c>.
		/// </summary>
		public bool UseLargeBuffers
		{
			get { return useLargeBuffers; }
			set { useLargeBuffers = value; }
		}

        internal bool PrepareForLoadingMessagesOnServer
        {
            get { return prepareForLoadingMessagesOnServer; }
            set { prepareForLoadingMessagesOnServer = value; }
        }

        internal LibraryId GetProduct()
        {
            return LibraryId.Imap;
        }
        #endregion
        #endregion
	}
}
