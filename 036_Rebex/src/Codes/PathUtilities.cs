namespace Codes
{
	using System;
	using System.IO;
	using Rebex.IO;

	/// <summary>
	/// Each converter accepts only the step codes that its operation reports and throws
	/// ArgumentException for any other code.
	/// </summary>
	internal static class PathUtilities
	{
		public static TraversingState ToTraversingState(Code step)
		{
			switch (step)
			{
				case Code.Value0:
					return TraversingState.NodeInitialization;

				case Code.Value1:
					return TraversingState.BeforeDirectory;

				case Code.Value2:
					return TraversingState.Directory;

				case Code.Value16:
					return TraversingState.AfterDirectory;

				case Code.Value17:
					return TraversingState.AfterNode;

				default:
					throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		public static DeleteProgressState ToDeleteProgressState(Code step)
		{
			switch (step)
			{
				case Code.Value0:
					return DeleteProgressState.NodeInitialization;

				// Value4 and Value9 are shared with ToTransferProgressState, where Value9 means
				// FileTransfer instead of FileCompleted. The meaning of a code depends on the
				// operation.
				case Code.Value4:
					return DeleteProgressState.BeforeNode;

				case Code.Value9:
					return DeleteProgressState.FileCompleted;

				case Code.Value14:
					return DeleteProgressState.DirectoryChange;

				case Code.Value15:
					return DeleteProgressState.DirectoryCompleted;

				case Code.Value20:
					return DeleteProgressState.Finalization;

				default:
					throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		public static TransferProgressState ToTransferProgressState(Code step)
		{
			switch (step)
			{
				case Code.Value0:
					return TransferProgressState.NodeInitialization;

				case Code.Value4:
					return TransferProgressState.BeforeNode;

				case Code.Value6:
					return TransferProgressState.DirectoryChange;

				case Code.Value9:
					return TransferProgressState.FileTransfer;

				case Code.Value13:
					return TransferProgressState.AfterNode;

				case Code.Value20:
					return TransferProgressState.Finalization;

				default:
					throw new ArgumentException("Invalid BatchOperationStep to convert.", "step");
			}
		}

		/// <summary>Replaces all occurrences of a substring in the string until no more could be replaced.</summary>
		/// <param name="s"> The initial string. </param>
		/// <param name="oldValue"> The string to replace. </param>
		/// <param name="newValue"> The replacement string. </param>
		public static string ReplaceAll(string s, string oldValue, string newValue)
		{
			// Replace runs again until a pass no longer changes the length. Example: "a///b" with
			// "//" to "/" gives "a//b", then "a/b", then stops. The loop relies on newValue being
			// shorter than oldValue.
			for (string result = s.Replace(oldValue, newValue); result.Length != s.Length; s = result, result = s.Replace(oldValue, newValue))
			{
				/* Empty body intended. */
			}

			return s;
		}

		/// <summary>Indicates whether the first character of string matches any character in the specified array o
		/// f Unicode characters.</summary>
		/// <param name="s"> The string to analyze. </param>
		/// <param name="matches"> The array of Unicode characters to test. </param>
		/// <returns> true if s is not an empty string and this first character matches any character in matches; oth
		/// erwise, false.</returns>
		public static bool StartsWithAny(string s, params char[] matches)
		{
			if (s.Length == 0)
			{
				return false;
			}

			// s must not be null; only the empty string is treated as a non-match.
			return ContainsCharAt(s, 0, matches);
		}

		/// <summary>Indicates whether the last character of string matches any character in the specified array of 
		/// Unicode characters.</summary>
		/// <param name="s"> The string to analyze. </param>
		/// <param name="matches"> The array of Unicode characters to test for the occurence at the end of the stri
		/// ng.</param>
		/// <returns> true if s is not an empty string and this last character matches any character in matches, oth
		/// erwise false.</returns>
		public static bool EndsWithAny(string s, params char[] matches)
		{
			if (s.Length == 0)
			{
				return false;
			}

			return ContainsCharAt(s, s.Length - 1, matches);
		}

		/// <summary>Indicates whether the character of s at the specified position matches any character in the sp
		/// ecified array of Unicode characters.</summary>
		/// <param name="s"> The string to analyze. </param>
		/// <param name="position"> The zero-based position of the character in s to test. </param>
		/// <param name="matches"> The array of Unicode characters to test for the occurence at the specified posit
		/// ion.</param>
		/// <returns> true if character on specified position matches any character in the matches, otherwise false
		/// .</returns>
		public static bool ContainsCharAt(string s, int position, params char[] matches)
		{
			// position must lie within s; s[position] throws IndexOutOfRangeException otherwise.
			return Array.IndexOf(matches, s[position]) >= 0;
		}

		/// <summary>
		/// separators[0] is the canonical separator, so separators must not be empty. path must not
		/// be empty, because its last character is read without a length check.
		/// </summary>
		public static string NormalizePath(string path, char[] separators, bool trim, out bool endsWithSeparator, out bool isRelative)
		{
			char mainSeparator = separators[0];

			// replace separators for one canonical separator
			for (int i = 1; i < separators.Length; ++i)
			{
				path = path.Replace(separators[i], mainSeparator);
			}

			// recognize disk name as a pattern for Unix absolute path name when needed
			if (trim && path.Length > 1 && char.IsLetter(path[0]) && path[1] == Path.VolumeSeparatorChar)
			{
				// add separator after disk name in absolute path name (e.g., C:xxx -> C:/xxx)
				if (path.Length == 2)
				{
					// A bare drive such as "C:" is passed whole to the helper.
					path = DriveRootHelper.zxR6n(path);
				}
				else if (path[2] != mainSeparator)
				{
					path = Path.Combine(DriveRootHelper.zxR6n(path.Substring(0, 2)), path.Remove(0, 2));
				}
			}

			// endsWithSeparator is true when there is no file name in the path
			endsWithSeparator = path[path.Length - 1] == mainSeparator;

			// checks whether remote name is reduced to simple '.' or '..'
			string trimmed = path.Trim(mainSeparator);

			// The checks run on the trimmed text. Example with '/': "/./" gives ".", which is
			// relative; "a/.." is relative; "a/..b" is not.
			switch (trimmed.Length)
			{
				case 0:
					// A path made only of separators is treated as not relative.
					isRelative = false;
					break;

				case 1:
					isRelative = trimmed[0] == '.';
					break;

				case 2:
					isRelative = trimmed.Equals("..", StringComparison.Ordinal);
					break;

				default:
					isRelative = trimmed.EndsWith(mainSeparator + ".", StringComparison.Ordinal) || trimmed.EndsWith(mainSeparator + "..", StringComparison.Ordinal);
					break;
			}

			return path;
		}

		/// <summary>Indicates whether item name ends with a separator or is reduced to simple '.' or '..'.</summary>
		public static bool IsTrailingOrDotPath(string name, char[] separators)
		{
			bool endsWithSeparator, isRelative;
			// trim is false, so drive-letter prefixes are left as they are.
			NormalizePath(name, separators, false, out endsWithSeparator, out isRelative);
			return isRelative || endsWithSeparator;
		}

		public static bool HasSeparatorBeforeLast(string path, char[] mainSeparators)
		{
			// The separators searched come from PathSeparators.kl, not from mainSeparators.
			// mainSeparators is used only for Kv2sLZ.
			int index = path.IndexOfAny(PathSeparators.kl);

			int rootLength = PathIndexFinder.Kv2sLZ(path, mainSeparators);

			// This is true only when the first separator lies before the offset returned by
			// Kv2sLZ. If no separator is found, it is false.
			return index >= 0 && index < rootLength;
		}
	}
}
