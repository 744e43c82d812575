/*
 * Converts BatchOperationStep values into the traversal, delete and transfer progress states, and
 * provides string and path helpers. The helpers work on paths whose separators come from a
 * caller-supplied array, where the first entry is the canonical separator. The three converters
 * throw ArgumentException for steps they do not map. wivhp is the central path normaliser, and
 * gdksi reuses its out flags.
 */
using System;
using System.IO;
using Rebex.IO;

namespace przdo
{
	static class nihiu
	{
		public static TraversingState cnljl(BatchOperationStep value)
		{
			// The default enum value passes through as the default TraversingState. Only the four
			// retrieval steps after it get a mapping.
			switch (value)
			{
				case default(BatchOperationStep):
					return default(TraversingState);
				case BatchOperationStep.HierarchyRetrievalStarted:
					return TraversingState.HierarchyRetrieving;
				case BatchOperationStep.HierarchyRetrieved:
					return TraversingState.HierarchyRetrieved;
			}
			// DirectoryRetrievalStarted maps to DirectoryRetrieving. Every step not mapped above
			// reaches the throw.
			if (value != BatchOperationStep.DirectoryRetrievalStarted)
			{
				if (value == BatchOperationStep.DirectoryRetrieved)
				{
					return TraversingState.DirectoryRetrieved;
				}
				throw new ArgumentException(bg.ck(40507), bg.ck(40642));
			}
			return TraversingState.DirectoryRetrieving;
		}

		public static DeleteProgressState nndcl(BatchOperationStep value)
		{
			switch (value)
			{
				case default(BatchOperationStep):
					return default(DeleteProgressState);
				case BatchOperationStep.FileProcessingStarted:
					return DeleteProgressState.FileDeleting;
				case BatchOperationStep.DirectoryProcessingStarted:
					return DeleteProgressState.DirectoryProcessing;
			}
			// FileDeleted and DirectoryDeleted map to their counterparts. TransferCompleted
			// becomes DeleteCompleted, and any other step throws.
			if (value != BatchOperationStep.FileDeleted)
			{
				if (value != BatchOperationStep.DirectoryDeleted)
				{
					if (value == BatchOperationStep.TransferCompleted)
					{
						return DeleteProgressState.DeleteCompleted;
					}
					throw new ArgumentException(bg.ck(40507), bg.ck(40642));
				}
				return DeleteProgressState.DirectoryDeleted;
			}
			return DeleteProgressState.FileDeleted;
		}

		public static TransferProgressState vfasu(BatchOperationStep value)
		{
			switch (value)
			{
				case default(BatchOperationStep):
					return default(TransferProgressState);
				case BatchOperationStep.FileProcessingStarted:
					return TransferProgressState.FileTransferring;
				case BatchOperationStep.FileTransferred:
					return TransferProgressState.FileTransferred;
			}
			// DirectoryProcessingStarted and FileDataBlockProcessed are mapped here.
			// TransferCompleted passes through, and the rest throw.
			if (value != BatchOperationStep.DirectoryProcessingStarted)
			{
				if (value != BatchOperationStep.FileDataBlockProcessed)
				{
					if (value == BatchOperationStep.TransferCompleted)
					{
						return TransferProgressState.TransferCompleted;
					}
					throw new ArgumentException(bg.ck(40507), bg.ck(40642));
				}
				return TransferProgressState.DataBlockProcessed;
			}
			return TransferProgressState.DirectoryProcessing;
		}

		public static string kotga(string text, string oldValue, string newValue)
		{
			// Replaces repeatedly until a pass leaves the length unchanged, then returns the
			// string as it stood before that pass. For example, "a///b" with "//" to "/" becomes
			// "a//b", then "a/b", then "a/b" again, so the result is "a/b".
			string replaced = text.Replace(oldValue, newValue);
			while (replaced.Length != text.Length)
			{
				string previous = replaced;
				replaced = replaced.Replace(oldValue, newValue);
				text = previous;
			}
			return text;
		}

		public static bool sodqe(string text, params char[] chars)
		{
			// An empty text gives false before indexing, so mlfih is never called with an
			// out-of-range index.
			if (text.Length == 0)
			{
				return false;
			}
			return mlfih(text, 0, chars);
		}

		public static bool inrdi(string text, params char[] chars)
		{
			if (text.Length == 0)
			{
				return false;
			}
			return mlfih(text, text.Length - 1, chars);
		}

		public static bool mlfih(string text, int index, params char[] chars)
		{
			// The caller must keep index inside text, or the indexer throws.
			return Array.IndexOf(chars, text[index]) >= 0;
		}

		public static string wivhp(string path, char[] separators, bool local, out bool endsWithSeparator, out bool isDotPath)
		{
			// Every other separator is rewritten to separators[0], so the later checks only need
			// to look for that one character.
			char separator = separators[0];
			for (int i = 1; i < separators.Length; i++)
			{
				path = path.Replace(separators[i], separator);
			}
			// Applies only to local paths that start with a letter followed by xrpcj.uyldu. A bare
			// two-character prefix goes through gcjxi.bqvvm. A prefix not followed by a separator
			// is resolved the same way and then combined with the remainder.
			if (local && path.Length > 1 && char.IsLetter(path[0]) && path[1] == xrpcj.uyldu)
			{
				if (path.Length == 2)
				{
					path = gcjxi.bqvvm(path);
				}
				else if (path[2] != separator)
				{
					path = System.IO.Path.Combine(gcjxi.bqvvm(path.Substring(0, 2)), path.Remove(0, 2));
				}
			}
			// An empty path throws here, because index -1 is read.
			endsWithSeparator = (path[path.Length - 1] == separator);
			string trimmed = path.Trim(separator);
			// Case order does not matter. Trimming all leading and trailing separators leaves
			// length 0 for a path made only of separators, which is never treated as a dot path.
			switch (trimmed.Length)
			{
				case 0:
					isDotPath = false;
					break;
				default:
					isDotPath = (trimmed.EndsWith(separator + bg.ck(22393), StringComparison.Ordinal) || trimmed.EndsWith(separator + bg.ck(21927), StringComparison.Ordinal));
					break;
				case 1:
					isDotPath = (trimmed[0] == '.');
					break;
				case 2:
					isDotPath = trimmed.Equals(bg.ck(21927), StringComparison.Ordinal);
					break;
			}
			return path;
		}

		public static bool gdksi(string path, char[] separators)
		{
			bool endsWithSeparator;
			bool isDotPath;
			// Uses false for local, so no prefix rewriting happens. Only the trailing-separator
			// and dot-path flags matter here.
			nihiu.wivhp(path, separators, false, out endsWithSeparator, out isDotPath);
			return endsWithSeparator || isDotPath;
		}

		public static bool jnigz(string path, char[] separators)
		{
			int wildcardIndex = path.IndexOfAny(xrpcj.mbdhb);
			int separatorIndex = roihn.kjmud(path, separators);
			// Returns true only when a character from xrpcj.mbdhb occurs, and its first occurrence
			// lies before the index that roihn.kjmud returns.
			if (wildcardIndex >= 0)
			{
				return wildcardIndex < separatorIndex;
			}
			return false;
		}
	}
}
