/*
 * Collects static helpers: switch-based conversions from ErrorCode steps to traversing, delete and
 * transfer progress states, plus string and path utilities. Each conversion throws
 * ArgumentException for any step it has no case for. NormalizePath folds all separators into the
 * first one and reports whether the path ends with a separator or names a dot directory;
 * IsDirectoryPath builds on it.
 */
using System;
using System.IO;
using Rebex.IO;

namespace Options
{
   internal static class StateConverter
   {
		public static TraversingState ToTraversingState(ErrorCode step)
		{
			switch (step)
			{
			case ErrorCode.Starting:
				return TraversingState.Initializing;
			case ErrorCode.HierarchyRetrieving:
				return TraversingState.HierarchyRetrieving;
			case ErrorCode.HierarchyRetrieved:
				return TraversingState.HierarchyRetrieved;
			case ErrorCode.DirectoryRetrieving:
				return TraversingState.DirectoryRetrieving;
			case ErrorCode.DirectoryRetrieved:
				return TraversingState.DirectoryRetrieved;
			default:
				throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		public static DeleteProgressState ToDeleteProgressState(ErrorCode step)
		{
			switch (step)
			{
			case ErrorCode.Starting:
				return DeleteProgressState.Initializing;
			case ErrorCode.DirectoryProcessing:
				return DeleteProgressState.DirectoryProcessing;
			case ErrorCode.FileDeleting:
				return DeleteProgressState.FileDeleting;
			case ErrorCode.InvalidDictionary:
				return DeleteProgressState.FileDeleted;
			case ErrorCode.DirectoryDeleted:
				return DeleteProgressState.DirectoryDeleted;
			case ErrorCode.Completed:
				return DeleteProgressState.DeleteCompleted;
			default:
				throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		public static TransferProgressState ToTransferProgressState(ErrorCode step)
		{
			switch (step)
			{
			case ErrorCode.Starting:
				return TransferProgressState.Initializing;
			case ErrorCode.InvalidDictionary:
				return TransferProgressState.DataBlockProcessed;
			case ErrorCode.DirectoryProcessing:
				return TransferProgressState.DirectoryProcessing;
			case ErrorCode.FileTransferring:
				return TransferProgressState.FileTransferring;
			case ErrorCode.FileTransferred:
				return TransferProgressState.FileTransferred;
			case ErrorCode.Completed:
				return TransferProgressState.TransferCompleted;
			default:
				throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		/// <summary>
		/// Replaces until a pass leaves the length unchanged, which collapses runs: "a///b" with
		/// "//" to "/" gives "a//b", then "a/b", and then the loop stops.
		/// </summary>
		public static string ReplaceRepeatedly(string text, string oldValue, string newValue)
		{
			while (true)
			{
				string replaced = text.Replace(oldValue, newValue);
				if (replaced.Length == text.Length)
				{
					return text;
				}
				text = replaced;
			}
		}

		public static bool StartsWithAny(string value, params char[] chars)
		{
			// Empty strings return false rather than reading an index that does not exist.
			if (value.Length == 0)
			{
				return false;
			}
			return IsCharInSet(value, 0, chars);
		}

		public static bool EndsWithAny(string value, params char[] chars)
		{
			if (value.Length == 0)
			{
				return false;
			}
			return IsCharInSet(value, value.Length - 1, chars);
		}

		/// <summary>
		/// index must lie within value; no bounds check is made here.
		/// </summary>
		public static bool IsCharInSet(string value, int index, params char[] chars)
		{
			return Array.IndexOf(chars, value[index]) >= 0;
		}

		public static string NormalizePath(string path, char[] separators, bool expandVolume, out bool endsWithSeparator, out bool isDotPath)
		{
			// separators must be non-empty; its first entry becomes the single separator used in
			// the result.
			char separator = separators[0];
			for (int i = 1; i < separators.Length; i++)
			{
				path = path.Replace(separators[i], separator);
			}
			// Only drive-letter forms without a following separator are rewritten: "C:" alone, or
			// "C:dir", which is combined with what VolumeHelper.zxR6n returns for "C:".
			if (expandVolume && path.Length > 1 && char.IsLetter(path[0]) && path[1] == Path.VolumeSeparatorChar)
			{
				if (path.Length == 2)
				{
					path = VolumeHelper.zxR6n(path);
				}
				else if (path[2] != separator)
				{
					path = Path.Combine(VolumeHelper.zxR6n(path.Substring(0, 2)), path.Remove(0, 2));
				}
			}
			// path must be non-empty here, since its last character is read.
			endsWithSeparator = path[path.Length - 1] == separator;
			string trimmed = path.Trim(separator);
			switch (trimmed.Length)
			{
			case 0:
				isDotPath = false;
				break;
			case 1:
				isDotPath = trimmed[0] == '.';
				break;
			case 2:
				isDotPath = trimmed.Equals("..", StringComparison.Ordinal);
				break;
			default:
				// Longer paths count only when the last segment is "." or "..": "a/.." is true and
				// "a.b" is false.
				isDotPath = (trimmed.EndsWith(separator + ".", StringComparison.Ordinal) || trimmed.EndsWith(separator + "..", StringComparison.Ordinal));
				break;
			}
			return path;
		}

		public static bool IsDirectoryPath(string path, char[] separators)
		{
			bool endsWithSeparator;
			bool isDotPath;
			NormalizePath(path, separators, false, out endsWithSeparator, out isDotPath);
			// Example: "dir/" and "dir/." are directories, while "dir" is not.
			if (!endsWithSeparator)
			{
				return isDotPath;
			}
			return true;
		}

		public static bool HasRootVolume(string path, char[] separators)
		{
			int volumeIndex = path.IndexOfAny(PathConstants.jj);
			int separatorIndex = StringHelper.LastIndexOfAnyChar(path, separators);
			// True only when some PathConstants.jj character occurs before the last separator.
			return volumeIndex >= 0 && volumeIndex < separatorIndex;
		}
    }

}
