/*
 * Holds a set of independent flags and two mode values as plain read-write properties with no
 * validation or cross-checks, so any combination can be set in any order. The constructor alone
 * gives the starting values, and the alias lets the mode properties use the short name BackupMode
 * for lagni.ModeKind.
 */
using BackupMode = lagni.ModeKind;
namespace MailBackup
{
    internal class BackupSettings
    {
        #region Properties

        /// <summary>
        /// Left at the bool default of false, since the constructor does not set it.
        /// </summary>
        private bool skipExisting;
        public bool SkipExisting
        {
            get
            {
                return skipExisting;
            }
            set
            {
                skipExisting = value;
            }
        }

        private bool useMimeFormat;
        public bool UseMimeFormat
        {
            get
            {
                return useMimeFormat;
            }
            set
            {
                useMimeFormat = value;
            }
        }

        private bool useExactFolderNames;
        public bool UseExactFolderNames
        {
        	get
        	{
        		return useExactFolderNames;
        	}
        	set
        	{
        		useExactFolderNames = value;
        	}
        }

        /// <summary>
        /// Also starts as false, because the constructor does not set it.
        /// </summary>
        private bool includeSubfolders;
        public bool IncludeSubfolders
        {
            get
            {
                return includeSubfolders;
            }
            set
            {
                includeSubfolders = value;
            }
        }

        private BackupMode messageMode;
        public BackupMode MessageMode
        {
            get
            {
                return messageMode;
            }
            set
            {
                messageMode = value;
            }
        }

        private BackupMode folderMode;
        public BackupMode FolderMode
        {
            get
            {
                return folderMode;
            }
            set
            {
                folderMode = value;
            }
        }

        /// <summary>
        /// Unlike the others, this property is internal, so only code in the same assembly can read
        /// or set it; it starts as false.
        /// </summary>
        private bool isInternal;
        internal bool IsInternal
        {
            get
            {
                return isInternal;
            }
            set
            {
                isInternal = value;
            }
        }
        #endregion

        /// <summary>
        /// Only four properties get non-default values here, and the two modes start as different
        /// members: Primary for messages, Secondary for folders.
        /// </summary>
        internal BackupSettings()
        {
            UseMimeFormat = true;

            UseExactFolderNames = true;

            MessageMode = BackupMode.Primary;

            FolderMode = BackupMode.Secondary;
        }
    }
}
