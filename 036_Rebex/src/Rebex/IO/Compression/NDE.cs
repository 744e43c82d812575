namespace Rebex.IO.Compression {
	using System;
	using Rebex.IO.Compression;

	/// <summary>
	/// [Internal] Extension for argument checkers.
	/// </summary>
	internal static class NDE {
		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveItemTypes value, string argName) {
			// ArchiveItemTypes is a flag mask. Any bit outside All is rejected, while zero and
			// every combination of defined bits pass.
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All) {
				throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveSaveAction value, string argName) {
			// Only the listed values pass, and any other numeric value, such as one cast from an
			// integer, throws. A member added to the enum has to be listed here to be accepted.
			switch (value) {
				case ArchiveSaveAction.Auto:
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveSaveMode value, string argName) {
			switch (value) {
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveUnsupportedFeatureExtractMode value, string argName) {
			switch (value) {
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(Zip64Mode value, string argName) {
			switch (value) {
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveProblemActions value, string argName) {
			// Only single actions are accepted. A bitwise combination of them throws unless it
			// equals one of the listed values.
			switch (value) {
				// single values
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
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveOpenMode value, string argName) {
			switch (value) {
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveAccessMode value, string argName) {
			switch (value) {
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(CompressionMethod value, string argName) {
			// Only these three compression methods pass. Any other value throws even if the enum
			// defines it.
			switch (value) {
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(EncryptionAlgorithm value, string argName) {
			// Unknown and Zip20 are accepted along with None and the three AES key sizes.
			switch (value) {
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchivePasswordActions value, string argName) {
			switch (value) {
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ArchiveStreamCloseMode value, string argName) {
			switch (value) {
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Checks whether the value is a defined member of the enum.
		/// </summary>
		/// <param name="value">Value to check.</param>
		/// <param name="argName">Name of the argument to show in the exception.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is not a defined value of the given enum type.</exception>
		public static void CheckEnum(ItemDateTimes value, string argName) {
			// None, each single time, any pair of them and All pass.
			switch (value) {
				case ItemDateTimes.None:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.All:
					break;
				default:
					throw Exceptions.EnumArgument(argName, value, "Invalid enum value.");
			}
		}


		/// <summary>
		/// [Internal] Checks only itemType.
		/// </summary>
		/// <param name="archiveItemTypes">Filtering mask to use.</param>
		/// <param name="itemType">Type of an item to determine whether the item is allowed to be returned.</param>
		/// <returns><value>True</value> if <paramref name="itemType"/> matches filter mask <paramref name="archiveItemTypes"/>.</returns>
		public static bool IsMatch(ArchiveItemTypes archiveItemTypes, ArchiveItemType itemType) {
			// Casting the single item type to the mask relies on each ArchiveItemType value
			// equalling its bit in ArchiveItemTypes. A type whose value is 0 never matches.
			return (archiveItemTypes & (ArchiveItemTypes) itemType) != 0;
		}
	}
}
