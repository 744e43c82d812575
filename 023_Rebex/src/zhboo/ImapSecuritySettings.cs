/*
 * Holds one connection's IMAP behaviour switches as plain fields behind get/set properties that
 * store any value without checks. The constructor turns on specification-rule checking and
 * interrupted-mailbox tracking and picks a starting delimiter detection mode for both the root and
 * folder root settings.
 */
namespace zhboo
{
	internal class ImapSecuritySettings
	{
		private bool useEnhancedSecurity;
		private bool checkSpecificationRules;
		private bool trackInterruptedMailboxes;
		private bool recognizeMailboxAliases;
		/// <summary>
		/// Root and folder root detection are kept as separate dholz values, so each can be changed
		/// alone.
		/// </summary>
		private dholz rootDelimiterDetection;
		private dholz folderRootDelimiterDetection;
		/// <summary>
		/// Unlike the other settings, this one is reachable only inside the assembly.
		/// </summary>
		private bool internalFlag;

		public bool UseEnhancedSecurity {
			get {
				return this.useEnhancedSecurity;
			}
			set {
				this.useEnhancedSecurity = value;
			}
		}

		public bool CheckSpecificationRules {
			get {
				return this.checkSpecificationRules;
			}
			set {
				this.checkSpecificationRules = value;
			}
		}

		public bool TrackInterruptedMailboxes {
			get {
				return this.trackInterruptedMailboxes;
			}
			set {
				this.trackInterruptedMailboxes = value;
			}
		}

		public bool RecognizeMailboxAliases {
			get {
				return this.recognizeMailboxAliases;
			}
			set {
				this.recognizeMailboxAliases = value;
			}
		}

		public dholz RootDelimiterDetection {
			get {
				return this.rootDelimiterDetection;
			}
			set {
				this.rootDelimiterDetection = value;
			}
		}

		public dholz FolderRootDelimiterDetection {
			get {
				return this.folderRootDelimiterDetection;
			}
			set {
				this.folderRootDelimiterDetection = value;
			}
		}

		internal bool InternalFlag {
			get {
				return this.internalFlag;
			}
			set {
				this.internalFlag = value;
			}
		}

		/// <summary>IMAP security settings default constructor</summary>
		internal ImapSecuritySettings() {
			// UseEnhancedSecurity, RecognizeMailboxAliases and InternalFlag are not set here and
			// stay false.
			this.CheckSpecificationRules = true;
			this.TrackInterruptedMailboxes = true;
			this.RootDelimiterDetection = dholz.onvrc;
			// The folder root setting gets a different dholz member from the root setting.
			this.FolderRootDelimiterDetection = dholz.xwayt;
		}
	}
}
