/*
 * Checks that enum arguments hold one of their defined values, and otherwise throws what
 * Rebex.OS.AG returns, passing it the parameter name and the value. It also maps archive traversal
 * modes onto the general traversal modes and tests item-type flags.
 */
namespace Rebex.IO.Compression {
	internal static class EnumHelper {
		/// <summary>
		/// DeepMatch maps to MatchFilesDeep. Any value other than the three defined modes throws.
		/// </summary>
		public static Rebex.IO.TraversalMode ToTraversalMode(ArchiveTraversalMode mode) {
			switch (mode) {
				case ArchiveTraversalMode.Recursive:
					return Rebex.IO.TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive:
					return Rebex.IO.TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch:
					return Rebex.IO.TraversalMode.MatchFilesDeep;
				default:
					throw Rebex.OS.AG("mode", mode, "Invalid enum value.");
			}
		}


		public static void Validate(ArchiveItemTypes value, string paramName) {
			// ArchiveItemTypes is a flag set. OR-ing with All leaves it unchanged only when every
			// set bit is already in All, so any combination, including zero, passes, while a stray
			// bit fails.
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All) {
				throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Accepts the same three modes that ToTraversalMode maps, so a value that passes here also
		/// converts there.
		/// </summary>
		public static void Validate(ArchiveTraversalMode value, string paramName) {
			switch (value) {
				case ArchiveTraversalMode.Recursive:
				case ArchiveTraversalMode.NonRecursive:
				case ArchiveTraversalMode.DeepMatch:
					return;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// An integer cast to ArchiveSaveAction outside Auto, None and Shrink is rejected here,
		/// because casting alone does not check the value.
		/// </summary>
		public static void Validate(ArchiveSaveAction value, string paramName) {
			switch (value) {
				case ArchiveSaveAction.Auto:
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Only Immediate and Delayed pass.
		/// </summary>
		public static void Validate(ArchiveSaveMode value, string paramName) {
			switch (value) {
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// All three link modes pass, and nothing else does.
		/// </summary>
		public static void Validate(ArchiveLinkMode value, string paramName) {
			switch (value) {
				case ArchiveLinkMode.FollowLinks:
				case ArchiveLinkMode.SkipLinks:
				case ArchiveLinkMode.ThrowExceptionOnLinks:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Only ThrowException and SkipAll pass.
		/// </summary>
		public static void Validate(ArchiveUnsupportedFeatureExtractMode value, string paramName) {
			switch (value) {
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Auto, Never and Always pass, and any other number throws.
		/// </summary>
		public static void Validate(Zip64Mode value, string paramName) {
			switch (value) {
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
					return;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Each listed action is a single value matched exactly. A value made by OR-ing two actions
		/// does not match any case and throws, even if both parts are listed.
		/// </summary>
		public static void Validate(ArchiveProblemActions action, string paramName) {
			switch (action) {
				case ArchiveProblemActions.Skip:
				case ArchiveProblemActions.Overwrite:
				case ArchiveProblemActions.OverwriteIfOlder:
				case ArchiveProblemActions.OverwriteIfDifferentSize:
				case ArchiveProblemActions.Rename:
				case ArchiveProblemActions.Retry:
				case ArchiveProblemActions.FollowLink:
				case ArchiveProblemActions.Cancel:
				case ArchiveProblemActions.OverwriteIfDifferentChecksum:
				case ArchiveProblemActions.ThrowException:
					break;
				default:
					throw Rebex.OS.AG(paramName, action, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Only the five listed choices pass, and combined values are rejected in the same way.
		/// </summary>
		public static void Validate(ArchiveActionOnExistingFile action, string paramName) {
			switch (action) {
				case ArchiveActionOnExistingFile.ThrowException:
				case ArchiveActionOnExistingFile.SkipAll:
				case ArchiveActionOnExistingFile.OverwriteAll:
				case ArchiveActionOnExistingFile.OverwriteOlder:
				case ArchiveActionOnExistingFile.OverwriteDifferentSize:
					break;
				default:
					throw Rebex.OS.AG(paramName, action, "Invalid enum value.");
			}
		}


		/// <summary>
		/// All five open modes pass, and anything else throws.
		/// </summary>
		public static void Validate(ArchiveOpenMode value, string paramName) {
			switch (value) {
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Auto, Read and ReadWrite pass.
		/// </summary>
		public static void Validate(ArchiveAccessMode value, string paramName) {
			switch (value) {
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Only NoCompression, Deflate and EnhancedDeflate pass.
		/// </summary>
		public static void Validate(CompressionMethod value, string paramName) {
			switch (value) {
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Unknown counts as valid here alongside None, the three AES key sizes and Zip20.
		/// </summary>
		public static void Validate(EncryptionAlgorithm value, string paramName) {
			switch (value) {
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// UsePassword, SkipFile and Cancel pass.
		/// </summary>
		public static void Validate(ArchivePasswordActions action, string paramName) {
			switch (action) {
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
					break;
				default:
					throw Rebex.OS.AG(paramName, action, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Close and LeaveOpen pass.
		/// </summary>
		public static void Validate(ArchiveStreamCloseMode value, string paramName) {
			switch (value) {
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
					break;
				default:
					throw Rebex.OS.AG(paramName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// None, single flags, any pair of them or All are accepted.
		/// </summary>
		public static void Validate(Rebex.IO.ItemDateTimes itemDateTimes, string paramName) {
			// All is not one of the listed single flags or pairs. Any bit outside the three named
			// flags fails, even when it is combined with valid ones.
			switch (itemDateTimes) {
				case Rebex.IO.ItemDateTimes.None:
				case Rebex.IO.ItemDateTimes.LastWriteTime:
				case Rebex.IO.ItemDateTimes.LastAccessTime:
				case Rebex.IO.ItemDateTimes.CreationTime:
				case Rebex.IO.ItemDateTimes.LastWriteTime | Rebex.IO.ItemDateTimes.CreationTime:
				case Rebex.IO.ItemDateTimes.LastWriteTime | Rebex.IO.ItemDateTimes.LastAccessTime:
				case Rebex.IO.ItemDateTimes.CreationTime | Rebex.IO.ItemDateTimes.LastAccessTime:
				case Rebex.IO.ItemDateTimes.All:
					return;
				default:
					throw Rebex.OS.AG(paramName, itemDateTimes, "Invalid enum value.");
			}
		}


		/// <summary>
		/// Return true if <paramref name="flags"/> include given flag.
		/// </summary>
		public static bool IncludesType(ArchiveItemTypes flags, ArchiveItemType flag) {
			// Any bit shared between the type and the set counts as included. A type whose value
			// is zero never matches.
			return ((int)flags & (int)flag) != 0;
		}
	}
}
