using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace eazeg
{
	// Settings for synchronization.
	internal class SynchronizationSettings
	{
		// Indicates recursive/non-recursive directory synchronization.
		private bool recursive;

		// Indicates to proceed the synchronization in the case of errors.
		private bool proceedOnError;

		// Indicates to retry the synchronization a number times.
		private bool retry;

		// Indicates to create overwrite backup before overwriting items in the destination directory.
		private bool createOverwriteBackup;

		// Indicates which items are candidates for synchronization.
		private ilpre candidateItems;

		// Indicates which items should be synchronized.
		private ilpre synchronizedItems;

		// Shows whether the synchronization should be cancelled on first error.
		private bool cancelOnFirstError;

		// Indicates recursive/non-recursive directory synchronization.
		public bool Recursive
		{
			get
			{
				return recursive;
			}
			set
			{
				// Plain field assignment with no validation or change notification, as in every
				// setter of this class.
				recursive = value;
			}
		}

		// Indicates to proceed the synchronization in the case of errors.
		public bool ProceedOnError
		{
			get
			{
				return proceedOnError;
			}
			set
			{
				proceedOnError = value;
			}
		}

		// Indicates to retry the synchronization a number times.
		public bool Retry
		{
			get
			{
				return retry;
			}
			set
			{
				retry = value;
			}
		}

		// Indicates to create overwrite backup before overwriting items in the destination directory.
		public bool CreateOverwriteBackup
		{
			get
			{
				return createOverwriteBackup;
			}
			set
			{
				createOverwriteBackup = value;
			}
		}

		// Indicates which items are candidates for synchronization.
		public ilpre CandidateItems
		{
			get
			{
				return candidateItems;
			}
			set
			{
				candidateItems = value;
			}
		}

		// Indicates which items should be synchronized.
		public ilpre SynchronizedItems
		{
			get
			{
				return synchronizedItems;
			}
			set
			{
				synchronizedItems = value;
			}
		}

		// Shows whether the synchronization should be cancelled on first error.
		internal bool CancelOnFirstError
		{
			get
			{
				return cancelOnFirstError;
			}
			set
			{
				cancelOnFirstError = value;
			}
		}

		// Initializes settings with a default values.
		internal SynchronizationSettings()
		{
			// Only these four are assigned here; Recursive, CreateOverwriteBackup and
			// CancelOnFirstError keep the bool default of false, so a new instance is
			// non-recursive, makes no backups and does not cancel on the first error.
			ProceedOnError = true;
			Retry = true;
			// CandidateItems and SynchronizedItems get distinct ilpre values by default; either
			// can be replaced afterwards, since the setters accept any value without checking.
			CandidateItems = ilpre.nxpji;
			SynchronizedItems = ilpre.hddls;
		}
	}
}
