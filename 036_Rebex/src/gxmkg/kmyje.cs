using PlatformUtils = hlyiy.PlatformUtils;
using wxlup = bovsh.qqxew;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Rebex;

namespace gxmkg
{
	/// <summary>
	/// Standard ZIP specific paths utility functions.
	/// </summary>
	internal static class kmyje
	{
		#region Sanitize paths

		/// <summary>
		/// Sanitizes the path for the ZIP container.
		/// </summary>
		/// <param name="metrics">Feature metrics of the ZIP container.</param>
		/// <param name="path">The path to sanitize.</param>
		/// <param name="isDirectory">True if the path is directory.</param>
		/// <returns></returns>
		public static string SanitizePath(wxlup metrics, string path, bool isDirectory)
		{
			return SanitizePathWithSeparator(metrics, path, '/', isDirectory);
		}

		/// <summary>
		/// Sanitizes the path for the ZIP container.
		/// </summary>
		/// <param name="metrics">Feature metrics of the ZIP container.</param>
		/// <param name="path">The path to sanitize.</param>
		/// <param name="separator">Raplacement for path separator.</param>
		/// <param name="isDirectory">True if the path is directory.</param>
		/// <returns></returns>
		public static string SanitizePathWithSeparator(wxlup metrics, string path, char separator, bool isDirectory)
		{
			// Picks the dot-resolving sanitizer or the plain one, depending on the container
			// metrics.
			if (metrics.sapgy)
				return jzatw(metrics, path, separator, isDirectory);
			else
				return lplfr(metrics, path, separator, isDirectory);
		}

		/// <summary>
		/// Sanitizes the path according to standars and replaces first sequence of two dots with one underscore.
		/// </summary>
		/// <param name="metrics">Feature metrics of the ZIP container.</param>
		/// <param name="path">Path to sanitize.</param>
		/// <param name="separator">Raplacement for path separator.</param>
		/// <param name="preserveUnicode">True if unicode characters can be preserved.</param>
		public static string lplfr(wxlup metrics, string path, char separator, bool preserveUnicode)
		{
			// Collapses runs of separators into one, drops leading separators and replaces invalid
			// characters; dot segments are kept as they are.
			if (path.Length == 0)
				return path;

			StringBuilder build = metrics.RentBuilder();
			bool hasContent = false;

			for (int i = 0; i < path.Length; i++)
			{
				char currchar = path[i];

				if (Array.IndexOf(metrics.SeparatorChars, currchar) >= 0)
				{
					// Separator.
					if (hasContent)
						build.Append(separator);
					hasContent = false;
				}
				else
				{
					// Character.
					build.Append(SanitizeChar(metrics, currchar, preserveUnicode));
					hasContent = true;
				}
			}

			// Removes one trailing separator. For example "a//b/" becomes "a/b".
			if (!hasContent && build.Length > 0)
				build.Length -= 1;

			string result = build.ToString();

			// The builder comes from the metrics and is handed back here, so it must not be used
			// after this call.
			metrics.ReturnBuilder(build);

			return result;
		}

		/// <summary>
		/// Sanitize specific character by replaced with underscore.
		/// </summary>
		/// <param name="metrics">Feature metrics of the character.</param>
		/// <param name="ch">Character to check.</param>
		/// <param name="preserveUnicode">True if unicode characters can be preserved.</param>
		/// <returns></returns>
		private static char SanitizeChar(wxlup metrics, char ch, bool preserveUnicode)
		{
			// Characters in the preserved set are kept even when they are also in the invalid
			// list.
			if (preserveUnicode && Array.IndexOf(PlatformUtils.DirectorySeparators, ch) >= 0)
				return ch;
			if (metrics.InvalidChars.Length != 0 && Array.IndexOf(metrics.InvalidChars, ch) >= 0)
				return '_';
			return ch;
		}

		/// <summary>
		/// Sanitizes relative directory path according to standars and replaces first "." or ".." sequence with underscore.
		/// </summary>
		/// <param name="metrics">Feature metrics of the ZIP container.</param>
		/// <param name="path">Path to sanitize.</param>
		/// <param name="separator">Raplacement for path separator.</param>
		/// <param name="preserveUnicode">True if unicode characters can be preserved.</param>
		/// <returns></returns>
		public static string jzatw(wxlup metrics, string path, char separator, bool preserveUnicode)
		{
			// Resolves "." and ".." segments without ever going above the root. For example
			// "a/b/../c" becomes "a/c", and "../x" becomes "x".
			if (path.Length == 0)
				return path;

			StringBuilder build = metrics.RentBuilder();
			EntryPathParserState state = EntryPathParserState.Begin;

			// Holds the builder length after each separator that was written, so ".." can cut back
			// to the previous level.
			List<int> levels = new List<int>();

			for (int i = 0; i < path.Length; i++)
			{
				char curr = path[i];
				bool isDirSep = (Array.IndexOf(metrics.SeparatorChars, curr) >= 0);

				switch (state)
				{
					// Currently reading valid path characters.
					case EntryPathParserState.Text:
						if (isDirSep)
						{
							// Only complete, non-empty segments record a level.
							if (build.Length > 0)
							{
								build.Append(separator);
								levels.Add(build.Length);
							}

							state = EntryPathParserState.Begin;
						}
						else
						{
							build.Append(SanitizeChar(metrics, curr, preserveUnicode));
						}

						break;

					case EntryPathParserState.Begin:
						if (isDirSep)
						{
							// nothing - just another directory separator
						}
						else if (curr == '.')
						{
							state = EntryPathParserState.FirstDot;
						}
						else
						{
							build.Append(SanitizeChar(metrics, curr, preserveUnicode));
							state = EntryPathParserState.Text;
						}

						break;

					case EntryPathParserState.FirstDot:

						if (isDirSep)
						{
							state = EntryPathParserState.Begin;
						}
						else if (curr == '.')
						{
							state = EntryPathParserState.SecondDot;
						}
						else
						{
							build.Append('.');
							build.Append(SanitizeChar(metrics, curr, preserveUnicode));
							state = EntryPathParserState.Text;
						}

						break;

					case EntryPathParserState.SecondDot:
						
						if (isDirSep)
						{
							// When ".." follows a single level, output goes back to the root.
							if (levels.Count == 1)
							{
								build.Length = 0;
								levels.Clear();
							}
							else if (levels.Count > 1)
							{
								build.Length = levels[levels.Count - 2];
								levels.RemoveAt(levels.Count - 1);
							}

							state = EntryPathParserState.Begin;
						}
						else
						{
							build.Append("..");
							build.Append(SanitizeChar(metrics, curr, preserveUnicode));
							state = EntryPathParserState.Text;
						}
						
						break;
				}
			}

			// An entry path cannot be empty; the empty string is returned for the caller to
			// handle.
			if (build.Length == 0)
			{
				// ZIP filename cannot be zero-length.
				metrics.ReturnBuilder(build);
				return string.Empty;
			}

			// Dot, first or second dot is only at the end of the path -> remove it.
			if (state == EntryPathParserState.Begin
					|| state == EntryPathParserState.FirstDot
					|| state == EntryPathParserState.SecondDot)
			{
				if (state == EntryPathParserState.Begin || state == EntryPathParserState.FirstDot)
				{
					// Ending in Begin means a separator was written last, which is trimmed. In
					// FirstDot the trim also removes the separator before the lone ".".
					build.Length -= 1;
				}
				else if (state == EntryPathParserState.SecondDot)
				{
					// resolve two dots, compared what the zip utilities and 7-zip are doing for "some/dir/.." or "." or "../"
					if (levels.Count == 1)
					{
						// we are in the root of the archive
						metrics.ReturnBuilder(build);
						return string.Empty;
					}

					if (levels.Count > 1)
					{
						// Drops the last segment along with its trailing separator. For example,
						// with levels [2,4] for "a/b/" the result is "a".
						build.Length = levels[levels.Count - 2] - 1;
					}
				}
			}

			string retVal = build.ToString();

			metrics.ReturnBuilder(build);

			return retVal;
		}

		/// <summary>
		/// Gets the last segment of the path.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetLastSegment(string path)
		{
			// Only '/' counts as a separator here, so the path is expected to be sanitized
			// already.
			int i = path.LastIndexOf('/');

			if (i < 0)
				return path;

			return path.Substring(i + 1);
		}

		/// <summary>
		/// Gets the path without its last segment.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string GetParentPath(string path)
		{
			int i = path.LastIndexOf('/');

			if (i < 0)
				return string.Empty;

			return path.Substring(0, i);
		}

		/// <summary>
		/// Gets path with updated last segment with the same level of nested directories.
		/// </summary>
		/// <param name="originalPath"></param>
		/// <param name="updatedLastSegment"></param>
		/// <returns></returns>
		public static string ReplaceLastSegment(string originalPath, string updatedLastSegment)
		{
			int i = originalPath.LastIndexOf('/');

			if (i < 0)
				return updatedLastSegment;

			return originalPath.Substring(0, i + 1) + updatedLastSegment;
		}

		/// <summary>
		/// Gets a value indicating whether the given string contains at least one unicode character.
		/// </summary>
		public static bool ContainsUnicode(string s)
		{
			for (int i = 0; i < s.Length; i++)
			{
				// The <= 0 check catches NUL, which is treated as needing Unicode handling.
				if (s[i] <= 0 ||  s[i] >= 128)
					return true;
			}

			return false;
		}

		#endregion

		/// <summary>
		/// Gets the file attributes from the full path on given ZIP file.
		/// </summary>
		/// <returns></returns>
		public static System.IO.FileAttributes GetFileAttributes(string path, bool supported)
		{
			// Returns None when there is no path or attributes are not supported, without touching
			// the file system.
			if (path == null)
				return FileAttributes.None;

			if (!supported)
				return FileAttributes.None;

			Rebex.IO.Tracking.LocalItem posixInfo = new Rebex.IO.Tracking.LocalItem(path);
			return posixInfo.Attributes;

		}

		private enum EntryPathParserState
		{
			Begin = 0,
			FirstDot = 1,
			SecondDot = 2,
			Text = 3
		}

		/// <summary>
		/// Directory separator, which is also valid separator for ZIP folder structure.
		/// </summary>
		public static readonly char[] DirectorySeparators = new char[] { PlatformUtils.DirectorySeparatorChar, PlatformUtils.AltDirectorySeparatorChar };

		/// <summary>
		/// Collection of unsorted invalid characters in a relative path of an entry in a ZIP file, which can not be used
		/// on file systems, where separator for directory levels is slash (or backslash) and on Windows.
		/// </summary>
		public static readonly char[] InvalidNameChars = Array.FindAll(PlatformUtils.GetInvalidFileNameChars(), ch => Array.IndexOf(DirectorySeparators, ch) < 0);

		/// <summary>
		/// Collection of unsorted invalid characters in a relative path of an entry in a ZIP file, which can not be used
		/// on file systems, where the separator for directory levels is only slash.
		/// </summary>
		public static readonly char[] InvalidPathChars = PlatformUtils.GetInvalidPathChars();
	}
}
