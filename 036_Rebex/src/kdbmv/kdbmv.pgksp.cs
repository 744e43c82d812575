namespace kdbmv {
	using System;
	using System.IO;
	using System.Collections.Generic;
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.Compression;

	internal static class ArchivePathTools {

		public readonly static char[] Separators = new char[] { mnhgh.gxstk, mnhgh.jgapt };
		public readonly static char[] InvalidFileNameChars = mnhgh.bwwca();
		public readonly static char[] InvalidFileNameCharsNoSlashes = mnhgh.amzka();

		/// <include file='XmlDoc.xml' path='/inc/SafeForwardSlashPath/*'/>
		public static string GetSafeForwardSlashPath(ZipArchiveOptions options, string path, bool isDirectory) {
			return GetSafePath(options, path, '/', isDirectory);
		}

		public static string GetSafePath(ZipArchiveOptions options, string path, char directorySeparatorChar, bool isDirectory) {
			if (options.wldzr) {
				return GetSafeNormalizedPath(options, path, directorySeparatorChar, isDirectory);
			}
			else {
				return GetSafeSimplePath(options, path, directorySeparatorChar, isDirectory);
			}
		}

		/// <summary>
		/// Separators are rewritten only; "." and ".." segments are kept as they are. "/a//b/"
		/// becomes "a/b".
		/// </summary>
		public static string GetSafeSimplePath(ZipArchiveOptions options, string path, char directorySeparatorChar, bool isDirectory) {
			if (path.Length == 0) {
				return path;
			}

			// copy all characters from the source string and those characters we 
			// want to replace with suitable characters (underscores mostly)
			var dest = options.looda();
			var isCharPreceding = false;

			for (int i = 0; i < path.Length; i++) {

				var c = path[i];

				// separator => replace by directorySeparatorChar, skip leading and repeated ones
				if (Array.IndexOf(options.vmhuw, c) >= 0) {
					if (isCharPreceding) {
						dest.Append(directorySeparatorChar);
					}
					isCharPreceding = false;
					continue;
				}

				// other unsafe characters => replace them
				dest.Append(GetSafeChar(options, c, isDirectory));
				isCharPreceding = true;
			}

			// if there is a trailing separator, remove it
			if (!isCharPreceding && dest.Length > 0) {
				dest.Length--;
			}

			var result = dest.ToString();
			options.eifgf(dest);
			return result;
		}

		private static char GetSafeChar(ZipArchiveOptions options, char c, bool isDirectory) {
			// For files, characters listed in ldzmu are never replaced, even when mhrxo also lists
			// them.
			if (!isDirectory && Array.IndexOf(mnhgh.ldzmu, c) >= 0) {
				return c;
			}

			// replace invalid characters
			if (options.mhrxo.Length != 0 && Array.IndexOf(options.mhrxo, c) >= 0) {
				return '_';
			}

			return c;
		}

		/// <summary>
		/// Resolves "." and ".." segments as well. "a/./b/../c" becomes "a/c", and a leading "../x"
		/// becomes "x", so the result cannot climb above the root.
		/// </summary>
		public static string GetSafeNormalizedPath(ZipArchiveOptions options, string path, char directorySeparatorChar, bool isDirectory) {
			if (path.Length == 0) {
				return path;
			}

			// copy all characters from the source string
			var dest = options.looda();
			var state = PathState.SegmentStart;
			// Each entry is the dest length just after a written separator, which is the start
			// offset of the next segment.
			var segments = new List<int>();

			// iterate over all characters in the source string
			for (int i = 0; i < path.Length; i++) {

				// states:
				// SegmentStart - at the beginning of a path segment
				// Segment - inside a path segment
				// Dot - a single dot at the beginning of a segment
				// DoubleDot - two dots at the beginning of a segment
				// "." segments are removed, ".." segments remove the preceding segment

				var ch = path[i];
				var isSeparator = Array.IndexOf(options.vmhuw, ch) >= 0;

				switch (state) {
					case PathState.Segment:
						if (isSeparator) {
							// write separator and remember where the next segment starts
							if (dest.Length > 0) {
								dest.Append(directorySeparatorChar);
								segments.Add(dest.Length);
							}
							state = PathState.SegmentStart;
							break;
						}
						dest.Append(GetSafeChar(options, ch, isDirectory));
						break;

					case PathState.SegmentStart:
						// skip repeated separators
						if (isSeparator) {
							break;
						}
						if (ch == '.') {
							state = PathState.Dot;
							break;
						}
						dest.Append(GetSafeChar(options, ch, isDirectory));
						state = PathState.Segment;
						break;

					case PathState.Dot:
						// "./" segment is skipped
						if (isSeparator) {
							state = PathState.SegmentStart;
							break;
						}
						if (ch == '.') {
							state = PathState.DoubleDot;
							break;
						}
						// word-leading dot
						dest.Append('.');
						dest.Append(GetSafeChar(options, ch, isDirectory));
						state = PathState.Segment;
						break;

					case PathState.DoubleDot:
						if (isSeparator) {
							// "../" segment removes the preceding segment
							if (segments.Count == 1) {
								// Removing the only recorded segment empties the whole output.
								dest.Length = 0;
								segments.Clear();
							}
							else if (segments.Count > 1) {
								// Cuts back to the start of the segment before the last one, which
								// drops that segment and its trailing separator.
								dest.Length = segments[segments.Count - 2];
								segments.RemoveAt(segments.Count - 1);
							}
							state = PathState.SegmentStart;
							break;
						}
						// Names that merely begin with two dots, such as "..x", are kept
						// unchanged.
						dest.Append("..");
						dest.Append(GetSafeChar(options, ch, isDirectory));
						state = PathState.Segment;
						break;
				}
			}

			// nothing is left, produce empty word
			if (dest.Length == 0) {
				options.eifgf(dest);
				return string.Empty;
			}

			switch (state) {
				// trailing separator or trailing "." segment -- remove the separator
				case PathState.SegmentStart:
				case PathState.Dot:
					// In both states the last character written is a separator, because a pending
					// dot is never appended.
					dest.Length--;
					break;
				// trailing ".." segment -- remove the preceding segment
				case PathState.DoubleDot:
					if (segments.Count == 1) {
						options.eifgf(dest);
						return string.Empty;
					}
					if (segments.Count > 1) {
						// The extra -1 also drops the separator, since nothing follows it.
						dest.Length = segments[segments.Count - 2] - 1;
					}
					break;
			}

			// produce outcome
			var result = dest.ToString();
			options.eifgf(dest);
			return result;
		}

		private enum PathState {
			Segment,
			SegmentStart,
			Dot,
			DoubleDot
		}

		public static string GetFileName(string path) {
			// Only '/' counts as a separator, so paths must already be in forward-slash form.
			int lastSep = path.LastIndexOf('/');
			if (lastSep < 0) {
				return path;
			}
			return path.Substring(lastSep + 1);
		}

		public static string GetDirectoryName(string path) {
			int lastSep = path.LastIndexOf('/');
			if (lastSep < 0) {
				return string.Empty;
			}
			return path.Substring(0, lastSep);
		}

		/// <summary>
		/// Change word path. Path must be already sanitized. Remove last and 
		/// add the given one.
		/// </summary>
		public static string ReplaceFileName(string withData, string newWord) {

			int lastSep = withData.LastIndexOf('/');
			if (lastSep < 0) {
				return newWord;
			}
			// Keeps the trailing '/', so "a/b" with "c" becomes "a/c".
			return withData.Substring(0, lastSep + 1) + newWord;
		}
	}
}
