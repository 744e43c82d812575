namespace Rebex.IO.Compression {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Text;

	/// <summary>
	/// [Internal] Usefull declarations for paths.
	/// </summary>
	internal static class IDE {
		/// <summary>
		/// Set of invalid path chars.
		/// </summary>
		public static readonly char[] invalidPathChars = Path.GetInvalidPathChars();

		/// <summary>
		/// Set of invalid file name chars.
		/// </summary>
		public static readonly char[] invalidFileChars = Path.GetInvalidFileNameChars();

		/// <summary>
		/// [Internal] Converts the path to upper case when the archive is not case sensitive.
		/// </summary>
		/// <param name="options">User options.</param>
		/// <param name="path">Path to convert.</param>
		/// <returns>Converted path.</returns>
		public static string NormalizeCasing(ZipArchiveOptions options, string path) {
			if (!options.CaseSensitive) {
				// Invariant culture keeps the result independent of the current thread culture.
				return path.ToUpper(CultureInfo.InvariantCulture);
			}
			return path;
		}

		/// <summary>
		/// [Internal] Normalize path in the ZIP archive.
		/// </summary>
		/// <param name="options">Options for the ZIP archive.</param>
		/// <param name="entryName">Path to normalize. It is in the original format - using directory separators defined in the options.</param>
		/// <param name="allowPathsWithDot">True if the paths with '.' should be allowed as invalid path chars would.</param>
		/// <returns>The normalized path.</returns>
		public static string NormalizeName(ZipArchiveOptions options, string entryName, bool allowPathsWithDot) {
			return NormalizeName(options, entryName, '/', allowPathsWithDot);
		}

		/// <summary>
		/// [Internal] Normalize path in the ZIP archive.
		/// </summary>
		/// <param name="options">Options for the ZIP archive.</param>
		/// <param name="entryName">Path to normalize. It is in the original format - using directory separators defined in the options.</param>
		/// <param name="dirSepChar">Character to use as a directory separator in the output.</param>
		/// <param name="allowPathsWithDot">True if the paths with '.' and '..' should be allowed as invalid path elements would.</param>
		/// <returns>The normalized path.</returns>
		public static string NormalizeName(ZipArchiveOptions options, string entryName, char dirSepChar, bool allowPathsWithDot) {
			if (options.ResolveRelativePaths) {
				return NormalizeNameComplex(options, entryName, dirSepChar, allowPathsWithDot);
			}
			return NormalizeNameSimple(options, entryName, dirSepChar, allowPathsWithDot);
		}

		/// <summary>
		/// [Internal] Normalization method used when relative paths are not resolved (see <see cref="ZipArchiveOptions.ResolveRelativePaths"/>).<br/>
		/// This method is expected to be faster than <see cref="NormalizeNameComplex"/>.
		/// </summary>
		/// <param name="options">Processing options of the ZIP archive.</param>
		/// <param name="entryName">Path to normalize.</param>
		/// <param name="dirSepChar">Character to use as a directory separator in the output.</param>
		/// <param name="allowPathsWithDot">True if the paths with '.' and '..' should be allowed as invalid path elements would.</param>
		public static string NormalizeNameSimple(ZipArchiveOptions options, string entryName, char dirSepChar, bool allowPathsWithDot) {
			// An empty name returns unchanged. Otherwise runs of separators collapse, leading and
			// trailing ones are dropped and dirSepChar is written. E.g. with '/' and '\' as
			// separators, "//a\b//" becomes "a/b". Dot elements are left as they are.
			if (entryName.Length == 0) {
				return entryName;
			}
			StringBuilder sb = new StringBuilder();

			bool lastWasInvalidCharacter = false;
			for (int i = 0; i < entryName.Length; i++) {
				char c = entryName[i];

				if (Array.IndexOf(options.DirectorySeparators, c) >= 0) {
					// lastWasInvalidCharacter is true after any non-separator character. A
					// separator is written only then, so repeated and leading separators vanish.
					if (lastWasInvalidCharacter) {
						sb.Append(dirSepChar);
					}
					lastWasInvalidCharacter = false;
				}
				else {
					sb.Append(FilterChar(options, c, allowPathsWithDot));
					lastWasInvalidCharacter = true;
				}
			}

			// The last run of separators left one trailing separator, which is removed here. If
			// the name held only separators, sb is empty and stays so.
			if (!lastWasInvalidCharacter) {
				if (sb.Length > 0) {
					sb.Length--;
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// [Internal] Filter character as ArchiveOptions define.
		/// </summary>
		/// <param name="options">Options of an archive.</param>
		/// <param name="c">Character to filter.</param>
		/// <param name="allowPathsWithDot"><value>True</value> if the result character can stay same.</param>
		/// <returns><paramref name="c"/> if allowed, a safe character otherwise.</returns>
		private static char FilterChar(ZipArchiveOptions options, char c, bool allowPathsWithDot) {
			// With allowPathsWithDot, characters listed in Zip.dotElements are kept even if they
			// also appear in InvalidFileNameChars.
			if (allowPathsWithDot && Array.IndexOf(Zip.dotElements, c) >= 0) {
				return c;
			}
			if (options.InvalidFileNameChars.Length > 0) {
				if (Array.IndexOf(options.InvalidFileNameChars, c) >= 0) {
					// Each invalid character is replaced one for one, so the element keeps its
					// length.
					return '_';
				}
			}
			return c;
		}

		/// <summary>
		/// [Internal] Normalization method that resolves relative path elements (as specified in <see cref="ZipArchiveOptions.ResolveRelativePaths"/>).
		/// </summary>
		/// <param name="options">Processing options of the ZIP archive.</param>
		/// <param name="entryName">Path to normalize.</param>
		/// <param name="dirSepChar">Character to use as a directory separator in the output.</param>
		/// <param name="allowPathsWithDot">True if the paths with '.' and '..' should be allowed as invalid path elements would.</param>
		public static string NormalizeNameComplex(ZipArchiveOptions options, string entryName, char dirSepChar, bool allowPathsWithDot) {
			if (entryName.Length == 0) {
				return entryName;
			}
			StringBuilder sb = new StringBuilder();

			// This is a state machine. sameState is the start of an element and dataState is
			// inside an ordinary element. oneDotState and twoDotsState mean the element so far is
			// "." or "..". A "." element is dropped and ".." removes the previous element.
			NormalizationState state = NormalizationState.sameState;
			// levelUps holds sb.Length after each emitted separator, i.e. where each element after
			// the first begins.
			List<int> levelUps = new List<int>();
			for (int i = 0; i < entryName.Length; i++) {
				char c = entryName[i];
				bool isDirSep = Array.IndexOf(options.DirectorySeparators, c) >= 0;
				switch (state) {
					case NormalizationState.dataState:
						if (isDirSep) {
							if (sb.Length > 0) {
								sb.Append(dirSepChar);
								levelUps.Add(sb.Length);
							}
							state = NormalizationState.sameState;
						}
						else {
							sb.Append(FilterChar(options, c, allowPathsWithDot));
						}
						break;
					case NormalizationState.sameState:
						if (!isDirSep) {
							if (c == '.') {
								state = NormalizationState.oneDotState;
							}
							else {
								sb.Append(FilterChar(options, c, allowPathsWithDot));
								state = NormalizationState.dataState;
							}
						}
						break;
					case NormalizationState.oneDotState:
						if (isDirSep) {
							state = NormalizationState.sameState;
						}
						else if (c == '.') {
							state = NormalizationState.twoDotsState;
						}
						else {
							// ".x" is an ordinary name, so the held-back dot is written out.
							sb.Append('.').Append(FilterChar(options, c, allowPathsWithDot));
							state = NormalizationState.dataState;
						}
						break;
					case NormalizationState.twoDotsState:
						if (isDirSep) {
							// ".." at the top level is discarded, so the result never climbs above
							// the root. E.g. "a/../b" gives "b" and "../a" gives "a".
							if (levelUps.Count == 1) { // at root
								sb.Length = 0;
								levelUps.Clear();
							}
							else if (levelUps.Count > 1) {
								// sb is cut back to where the element before the last separator
								// began. E.g. for "a/b/../c", sb is "a/b/" and levelUps is [2, 4],
								// so sb becomes "a/" and the result is "a/c".
								sb.Length = levelUps[levelUps.Count - 2];
								levelUps.RemoveAt(levelUps.Count - 1);
							}
							state = NormalizationState.sameState;
						}
						else {
							sb.Append("..").Append(FilterChar(options, c, allowPathsWithDot));
							state = NormalizationState.dataState;
						}
						break;
					default:
						break;
				}
			}

			// Input made only of separators, "." and ".." ends here.
			if (sb.Length == 0) {
				return string.Empty;
			}
			switch (state) {
				// In these states sb ends with a separator, which is removed. "a/b/" and "a/."
				// both give "a".
				case NormalizationState.sameState:
				case NormalizationState.oneDotState:
					// removes last directory separator
					sb.Length--;
					break;
				case NormalizationState.twoDotsState:
					// This handles a trailing "..". With one level the result is empty ("a/.."
					// gives ""). Otherwise the separator before the dropped element is cut too
					// ("a/b/.." gives "a").
					if (levelUps.Count == 1) {
						return string.Empty;
					}
					else if (levelUps.Count > 1) {
						sb.Length = levelUps[levelUps.Count - 2] - 1;
					}
					break;
				default:
					break;
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets the longest file name from the given <paramref name="path"/>
		/// </summary>
		/// <param name="path">Path to analyze.</param>
		/// <returns>The file name.</returns>
		public static string GetLongestFileName(string path) {
			// Only '/' is recognized, so the path must already be normalized with '/'. "a/b/c"
			// gives "c" and "a/" gives an empty string.
			int index = path.LastIndexOf('/');
			if (index < 0) {
				return path;
			}
			return path.Substring(index + 1);
		}

		/// <summary>
		/// Gets the longest directory name from the given <paramref name="path"/>. Hence, gets the parent directory of the given path.
		/// </summary>
		/// <param name="path">Path to analyze.</param>
		/// <returns>The parent directory.</returns>
		public static string GetLongestDirName(string path) {
			// "a/b/c" gives "a/b", and a path without '/' gives an empty string.
			int index = path.LastIndexOf('/');
			if (index < 0) {
				return string.Empty;
			}
			return path.Substring(0, index);
		}

		/// <summary>
		/// Appends a file name to directory path, expected to be a directory.
		/// </summary>
		/// <param name="dir">Directory that exists.</param>
		/// <param name="file">File name of the file in the directory.</param>
		/// <returns>Appended directory name and file name.</returns>
		public static string AppendDirectoryAndFileName(string dir, string file) {
			// Keeps dir up to and including its last '/' and appends file. "a/b/" with "c" gives
			// "a/b/c", "a/b" with "c" gives "a/c", and a dir without '/' gives file alone.
			int index = dir.LastIndexOf('/');
			if (index < 0) {
				return file;
			}
			return dir.Substring(0, index + 1) + file;
		}
		public static readonly char[] dirSeparators = new [] { Zip.directorySeparator, Zip.altDirectorySeparator };

		private enum NormalizationState {
			sameState,
			dataState,
			oneDotState,
			twoDotsState
		}
	}
}
