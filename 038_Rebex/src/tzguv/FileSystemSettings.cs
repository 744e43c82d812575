/*
 * Holds file system options as a SettingsData snapshot kept in a xpbem field. Getters read the
 * current snapshot; setters copy it, change the copy and pass it back to the holder together with
 * a predicate comparing the stored snapshot to the one read. A locked snapshot makes every setter
 * throw FileSystemException, and ToLocked yields a locked copy. A static Default instance is kept
 * in its own holder, and the two share-mode options can also be read and written by name through
 * the aixwo members.
 */
using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace tzguv
{
	public sealed class FileSystemSettings : aixwo
	{
		private const string FileShareModeOptionName = "FileShareMode";

		private const string FileShareModeReadOnlyOptionName = "FileShareModeReadOnly";

		private static readonly xpbem<FileSystemSettings> defaultSettings = new xpbem<FileSystemSettings>(new FileSystemSettings());

		/// <summary>
		/// Holds the current snapshot; every read and update of this instance goes through it.
		/// </summary>
		private readonly xpbem<SettingsData> state = new xpbem<SettingsData>();

		/// <summary>
		/// Unlike the FileFilter setter, this turns filtering on or off without changing the
		/// filter.
		/// </summary>
		internal bool FileFilterEnabled
		{
			get
			{
				return Current.FileFilterEnabled;
			}
			set
			{
				UpdateState(arg =>
				{
					arg.FileFilterEnabled = value;
					return arg;
				});
			}
		}

		internal FileShare? FileShareMode
		{
			get
			{
				return Current.FileShareMode;
			}
			set
			{
				UpdateState(arg =>
				{
					arg.FileShareMode = value;
					return arg;
				});
			}
		}

		internal FileShare? FileShareModeReadOnly
		{
			get
			{
				return Current.FileShareModeReadOnly;
			}
			set
			{
				UpdateState(arg =>
				{
					arg.FileShareModeReadOnly = value;
					return arg;
				});
			}
		}

		/// <summary>
		/// Null assignments are ignored, so Default is never replaced by null.
		/// </summary>
		public static FileSystemSettings Default
		{
			get
			{
				return (FileSystemSettings)defaultSettings;
			}
			set
			{
				if (value != null)
				{
					defaultSettings.dbbwf(value);
				}
			}
		}

		private SettingsData Current => state.cfvib;

		public bool ReplaceIllegalCharacters
		{
			get
			{
				return Current.ReplaceIllegalCharacters;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.ReplaceIllegalCharacters = val;
				});
			}
		}

		public bool UseUnicodeOnDevice
		{
			get
			{
				return Current.UseUnicodeOnDevice;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.UseUnicodeOnDevice = val;
				});
			}
		}

		public bool AllowSymlink
		{
			get
			{
				return Current.AllowSymlink;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.AllowSymlink = val;
				});
			}
		}

		public bool AllowFileAttributes
		{
			get
			{
				return Current.AllowFileAttributes;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.AllowFileAttributes = val;
				});
			}
		}

		/// <summary>
		/// Setting a filter also turns filtering on, and setting null turns it off.
		/// </summary>
		public volqe FileFilter
		{
			get
			{
				return Current.FileFilter;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, volqe val)
				{
					arg.FileFilter = val;
					arg.FileFilterEnabled = val != null;
				});
			}
		}

		public bool IncludeReadAccess
		{
			get
			{
				return Current.IncludeReadAccess;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.IncludeReadAccess = val;
				});
			}
		}

		/// <summary>
		/// Null is stored as the empty string by SettingsData.
		/// </summary>
		public string DefaultPartition
		{
			get
			{
				return Current.DefaultPartition;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, string val)
				{
					arg.DefaultPartition = val;
				});
			}
		}

		public bool IncludeDirectoryServices
		{
			get
			{
				return Current.IncludeDirectoryServices;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.IncludeDirectoryServices = val;
				});
			}
		}

		public bool IncludeNodeRequestPatternValidation
		{
			get
			{
				return Current.IncludeNodeRequestPatternValidation;
			}
			set
			{
				UpdateState(value, delegate(SettingsData arg, bool val)
				{
					arg.IncludeNodeRequestPatternValidation = val;
				});
			}
		}

		/// <summary>
		/// Defaults: every flag false except IncludeReadAccess, no filter, empty partition, both
		/// share modes unset, unlocked.
		/// </summary>
		public FileSystemSettings()
		{
			FileShare? fileShareMode = null;
			FileShare? fileShareModeReadOnly = null;
			string defaultPartition = string.Empty;
			volqe fileFilter = null;
			state.dbbwf(new SettingsData(useUnicodeOnDevice: false, replaceIllegalCharacters: false, allowSymlink: false, allowFileAttributes: false, fileFilterEnabled: false, fileFilter, includeReadAccess: true, defaultPartition, includeDirectoryServices: false, includeNodeRequestPatternValidation: false, fileShareMode, fileShareModeReadOnly, locked: false));
		}

		/// <summary>
		/// Copies every option from source with the given lock flag; ToLocked uses it.
		/// </summary>
		private FileSystemSettings(SettingsData source, bool locked)
		{
			SettingsData val = new SettingsData(source.UseUnicodeOnDevice, source.ReplaceIllegalCharacters, source.AllowSymlink, source.AllowFileAttributes, source.FileFilterEnabled, source.FileFilter, source.IncludeReadAccess, source.DefaultPartition, source.IncludeDirectoryServices, source.IncludeNodeRequestPatternValidation, source.FileShareMode, source.FileShareModeReadOnly, locked);
			state.dbbwf(val);
		}

		/// <summary>
		/// Returns this when already locked; otherwise a new locked instance with the current
		/// values, leaving this instance changeable.
		/// </summary>
		internal FileSystemSettings ToLocked()
		{
			if (!state.cfvib.IsLocked)
			{
				return new FileSystemSettings(state.cfvib, locked: true);
			}
			return this;
		}

		/// <summary>
		/// Looks up an option by exact, case-sensitive name; only the two share modes are known,
		/// and any other name returns fiukl.cbryl. Null or empty names throw ArgumentException.
		/// </summary>
		object aixwo.vjmvu(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException("Value cannot be null or empty.", "name");
			}
			if (string.Equals(name, "FileShareMode"))
			{
				return FileShareMode;
			}
			if (string.Equals(name, "FileShareModeReadOnly"))
			{
				return FileShareModeReadOnly;
			}
			return fiukl.cbryl;
		}

		/// <summary>
		/// Unknown names throw InvalidOperationException. The value must be null or a boxed
		/// FileShare, since any other type fails the cast with InvalidCastException.
		/// </summary>
		void aixwo.jtosh(string name, object value)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			if (string.Equals(name, "FileShareMode"))
			{
				FileShareMode = (FileShare?)value;
				return;
			}
			if (string.Equals(name, "FileShareModeReadOnly"))
			{
				FileShareModeReadOnly = (FileShare?)value;
				return;
			}
			throw new InvalidOperationException("Unsupported option.");
		}

		/// <summary>
		/// The lock is checked before copying, and the copy is always unlocked, so the update
		/// delegate can set properties freely. The predicate given to rtwvl compares the stored
		/// snapshot with the one read here by reference.
		/// </summary>
		private void UpdateState(Func<SettingsData, SettingsData> update)
		{
			SettingsData current = Current;
			current.EnsureNotLocked();
			SettingsData updated = new SettingsData(current);
			updated = update(updated);
			state.rtwvl(updated, (SettingsData last, SettingsData next) => last == current);
		}

		/// <summary>
		/// Same sequence as the other overload, but the delegate changes the copy in place instead
		/// of returning a snapshot.
		/// </summary>
		private void UpdateState<T>(T value, Action<SettingsData, T> update)
		{
			SettingsData current = Current;
			current.EnsureNotLocked();
			SettingsData updated = new SettingsData(current);
			update(updated, value);
			state.rtwvl(updated, (SettingsData last, SettingsData next) => last == current);
		}

		/// <summary>
		/// One snapshot of all options; each setter throws once IsLocked is true.
		/// </summary>
		private class SettingsData
		{
			private const string LockedMessage = "FileSystemSettings are locked.";

			private bool fileFilterEnabled;

			private bool allowSymlink;

			private bool replaceIllegalCharacters;

			private bool allowFileAttributes;

			private bool useUnicodeOnDevice;

			private volqe fileFilter;

			private bool includeReadAccess;

			private string defaultPartition;

			private bool includeDirectoryServices;

			private FileShare? fileShareMode;

			private FileShare? fileShareModeReadOnly;

			private bool includeNodeRequestPatternValidation;

			private bool locked;

			/// <summary>
			/// Copies every value but always unlocks, whatever the source's flag.
			/// </summary>
			public SettingsData(SettingsData source)
				: this(source.UseUnicodeOnDevice, source.ReplaceIllegalCharacters, source.AllowSymlink, source.AllowFileAttributes, source.FileFilterEnabled, source.FileFilter, source.IncludeReadAccess, source.DefaultPartition, source.IncludeDirectoryServices, source.IncludeNodeRequestPatternValidation, source.FileShareMode, source.FileShareModeReadOnly, false)
			{
			}

			/// <summary>
			/// Assigns through the property setters, which check the lock; IsLocked is set last so
			/// that a snapshot meant to be locked can still be filled here.
			/// </summary>
			public SettingsData(bool useUnicodeOnDevice, bool replaceIllegalCharacters, bool allowSymlink, bool allowFileAttributes, bool fileFilterEnabled, volqe fileFilter, bool includeReadAccess, string defaultPartition, bool includeDirectoryServices, bool includeNodeRequestPatternValidation, FileShare? fileShareMode, FileShare? fileShareModeReadOnly, bool locked)
			{
				UseUnicodeOnDevice = useUnicodeOnDevice;
				ReplaceIllegalCharacters = replaceIllegalCharacters;
				AllowSymlink = allowSymlink;
				AllowFileAttributes = allowFileAttributes;
				FileFilterEnabled = fileFilterEnabled;
				FileFilter = fileFilter;
				IncludeReadAccess = includeReadAccess;
				DefaultPartition = defaultPartition;
				IncludeDirectoryServices = includeDirectoryServices;
				IncludeNodeRequestPatternValidation = includeNodeRequestPatternValidation;
				FileShareMode = fileShareMode;
				FileShareModeReadOnly = fileShareModeReadOnly;
				IsLocked = locked;
			}

			public bool UseUnicodeOnDevice
			{
				get
				{
					return useUnicodeOnDevice;
				}
				set
				{
					EnsureNotLocked();
					useUnicodeOnDevice = value;
				}
			}

			public bool ReplaceIllegalCharacters
			{
				get
				{
					return replaceIllegalCharacters;
				}
				set
				{
					EnsureNotLocked();
					replaceIllegalCharacters = value;
				}
			}

			public bool AllowSymlink
			{
				get
				{
					return allowSymlink;
				}
				set
				{
					EnsureNotLocked();
					allowSymlink = value;
				}
			}

			public bool AllowFileAttributes
			{
				get
				{
					return allowFileAttributes;
				}
				set
				{
					EnsureNotLocked();
					allowFileAttributes = value;
				}
			}

			public bool FileFilterEnabled
			{
				get
				{
					return fileFilterEnabled;
				}
				set
				{
					EnsureNotLocked();
					fileFilterEnabled = value;
				}
			}

			public volqe FileFilter
			{
				get
				{
					return fileFilter;
				}
				set
				{
					EnsureNotLocked();
					fileFilter = value;
				}
			}

			public bool IsLocked
			{
				get
				{
					return locked;
				}
				private set
				{
					locked = value;
				}
			}

			public bool IncludeReadAccess
			{
				get
				{
					return includeReadAccess;
				}
				set
				{
					EnsureNotLocked();
					includeReadAccess = value;
				}
			}

			public string DefaultPartition
			{
				get
				{
					return defaultPartition;
				}
				set
				{
					EnsureNotLocked();
					defaultPartition = value ?? string.Empty;
				}
			}

			public bool IncludeDirectoryServices
			{
				get
				{
					return includeDirectoryServices;
				}
				set
				{
					EnsureNotLocked();
					includeDirectoryServices = value;
				}
			}

			public bool IncludeNodeRequestPatternValidation
			{
				get
				{
					return includeNodeRequestPatternValidation;
				}
				set
				{
					EnsureNotLocked();
					includeNodeRequestPatternValidation = value;
				}
			}

			public FileShare? FileShareMode
			{
				get
				{
					return fileShareMode;
				}
				set
				{
					EnsureNotLocked();
					fileShareMode = value;
				}
			}

			public FileShare? FileShareModeReadOnly
			{
				get
				{
					return fileShareModeReadOnly;
				}
				set
				{
					EnsureNotLocked();
					fileShareModeReadOnly = value;
				}
			}

			/// <summary>
			/// UpdateState calls this before copying, so a change to locked settings fails before
			/// any copy is made.
			/// </summary>
			public void EnsureNotLocked()
			{
				if (IsLocked)
				{
					throw new FileSystemException(LockedMessage);
				}
			}
		}
	}
}
