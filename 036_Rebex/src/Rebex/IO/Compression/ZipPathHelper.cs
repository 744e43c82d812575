using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Rebex.IO.Compression {

	/// <summary>
	/// Utility class to help with the specificity of Zip paths.
	/// </summary>
	internal static class ZipPathHelper {
		public static readonly char[] SPLIT = { Rebex.TB.FH, Rebex.TB.AH };

		public static readonly char[] DIRINVALID = Rebex.TB.OH();

		public static readonly char[] FILEINVALID = Rebex.TB.JH();


		/// <summary>
		/// Returns a transformed path according to <paramref name="options"/> settings.
		/// </summary>
		public static string ApplyCaseSensitivity(ZipArchiveOptions options, string path) {
			// The invariant culture makes case folding the same on every machine.
			if (!options.CaseSensitive) {
				return path.ToUpper(CultureInfo.InvariantCulture);
			}

			return path;
		}

		/// <summary>
		/// Sanitize a raw path, making sure it is converted to forward slashes UNLESS the path is a directory listing twithout an end slash
		/// The directory listing without ending slash as a single file is specific only to Zip archives.
		/// </summary>
		public static string NormalizePath(ZipArchiveOptions options, string RawFilename, bool isDir) {
			return NormalizePath(options, RawFilename, '/', isDir);
		}

		/// <summary>
		/// Sanitize a raw path with directory separator char <paramref name="UnixSlash"/> (ex: '/'), making sure
		/// it is converted to forward slashes UNLESS the path is a directory listing twithout an end slash
		/// The directory listing without ending slash as a single file is specific only to Zip archives.
		/// </summary>
		public static string NormalizePath(ZipArchiveOptions options, string RawFilename, char UnixSlash, bool isDir) {
			if (options.ResolveRelativePaths) {
				return NormalizeResolvingRelativePath(options, RawFilename, UnixSlash, isDir);
			}

			return NormalizeKeepingRelativePath(options, RawFilename, UnixSlash, isDir);
		}

		/// <summary>
		/// Sanitize a raw path but without resolving current folder ("." or "./") or parent folder ("../") references.
		/// </summary>
		public static string NormalizeKeepingRelativePath(ZipArchiveOptions options, string RawFilename, char UnixSlash, bool isDir) {
			// An empty path is returned unchanged.
			if (RawFilename.Length == 0) {
				return RawFilename;
			}

			StringBuilder sb = new StringBuilder();
			bool exists = false;

			for (int i = 0; i < RawFilename.Length; i++) {
				char c = RawFilename[i];

				// Runs of separators collapse into one slash, and leading separators are dropped
				// because no character has been written yet.
				if (Array.IndexOf(options.DirectorySeparators, c) >= 0) {
					if (exists) {
						sb.Append(UnixSlash);
					}

					exists = false;
				} else {
					sb.Append(SanitizeChar(options, c, isDir));
					exists = true;
				}
			}

			// A trailing separator leaves a slash at the end, which is removed here; for example
			// "a//b/" becomes "a/b".
			if (!exists) {
				if (sb.Length > 0) {
					sb.Length -= 1;
				}
			}

			return sb.ToString();
		}


		/// <summary>
		/// Directory names keep the characters in Rebex.TB.J even when they are listed as invalid
		/// file name characters.
		/// </summary>
		private static char SanitizeChar(ZipArchiveOptions options, char c, bool isDir) {
			if (isDir) {
				if (Array.IndexOf(Rebex.TB.J, c) >= 0) {
					return c;
				}
			}

			if (options.InvalidFileNameChars.Length > 0) {
				if (Array.IndexOf(options.InvalidFileNameChars, c) >= 0) {
					// Invalid characters are replaced by '_' instead of being removed, so the path
					// keeps its length.
					return '_';
				}
			}

			return c;
		}

		/// <summary>
		/// Sanitize a raw path and resolving current folder ("." or "./") or parent folder ("../") references.
		/// </summary>
		public static string NormalizeResolvingRelativePath(ZipArchiveOptions options, string RawFilename, char UnixSlash, bool isDir) {
			// State machine: Start follows a separator, CurrentPath has seen ".", MaybeParentPath
			// has seen "..". For example "a/./b/../c" becomes "a/c".
			if (RawFilename.Length == 0) {
				return RawFilename;
			}

			StringBuilder sb = new StringBuilder();

			// lengths of the path's components, used to resolve parent folder references
			List<int> components = new List<int>();

			PathState state = PathState.Start;

			int i;

			for (i = 0; i < RawFilename.Length; i++) {
				char c = RawFilename[i];

				bool isValidDirSep = (Array.IndexOf(options.DirectorySeparators, c) >= 0);

				switch (state) {
					case PathState.RegularPath:
						if (isValidDirSep) {
							if (sb.Length > 0) {
								sb.Append(UnixSlash);
								// Each entry is the length of sb after a component and its slash,
								// so truncating to an entry removes everything after that
								// component.
								components.Add(sb.Length);
							}
							state = PathState.Start;
						} else {
							sb.Append(SanitizeChar(options, c, isDir));
						}
						break;
					case PathState.Start:
						if (isValidDirSep) {
							// Separators directly after another separator or at the start are
							// skipped, so "//a" and "./a" become "a".
							continue;
						}
						if (c == '.') {
							state = PathState.CurrentPath;
						} else {
							sb.Append(SanitizeChar(options, c, isDir));
							state = PathState.RegularPath;
						}
						break;
					case PathState.CurrentPath:
						if (isValidDirSep) {
							state = PathState.Start;
						} else if (c == '.') {
							state = PathState.MaybeParentPath;

						} else {
							// A dot followed by another character is an ordinary name such as
							// ".git", so the dot held back earlier is written out.
							sb.Append('.');
							sb.Append(SanitizeChar(options, c, isDir));
							state = PathState.RegularPath;
						}
						break;
					case PathState.MaybeParentPath:
						// ".." with no stored component, as in "../a", is simply dropped, so the
						// path can never climb above the archive root.
						if (isValidDirSep) {
							// .. becomes parent

							if (components.Count == 1) {
								// this is a ../, which is a root
								sb.Length = 0;
								components.Clear();
							} else if (components.Count > 1) {
								// Trims back to the end of the previous component, keeping its
								// slash.
								sb.Length = components[components.Count - 2];
								components.RemoveAt(components.Count - 1);
							}
							state = PathState.Start;
						} else {
							// .. was regular path
							sb.Append("..");
							sb.Append(SanitizeChar(options, c, isDir));
							state = PathState.RegularPath;
						}
						break;
					default:
						break;
				}
			}

			// A path that resolves to nothing, such as "./" or "a/..", gives an empty string.
			if (sb.Length == 0) {
				return string.Empty;
			}

			switch (state) {
				case PathState.Start:
				case PathState.CurrentPath:
					// remove slash / dot
					sb.Length = sb.Length - 1;
					break;
				case PathState.MaybeParentPath:
					if (components.Count == 1) {
						// filename/currentpath/.. -> effectively nothing
						return string.Empty;
					} else if (components.Count > 1) {
						// we need to remove the last component to resolve to parent folder
						sb.Length = components[components.Count - 2] - 1;
					}

					break;
			}

			return sb.ToString();

		}


		/// <summary>
		/// Only '/' is treated as a separator, so this expects a path already normalized.
		/// </summary>
		public static string GetFileName(string path) {
			int index = path.LastIndexOf('/');
			if (index < 0) {
				return path;
			}

			return path.Substring(index + 1);
		}

		public static string GetDirectoryName(string path) {
			int index = path.LastIndexOf('/');
			// Path is not dependent on previous directories
			if (index < 0) {
				return string.Empty;
			}

			return path.Substring(0, index);
		}

		public static string ReplaceFileName(string path, string new_name) {
			int index = path.LastIndexOf('/');
			// If this does not appear, just return it
			if (index < 0) {
				return new_name;
			}

			return path.Substring(0, index + 1) + new_name;
		}

		private enum PathState {
			RegularPath = 0,

			Start = 1,

			CurrentPath = 2,

			MaybeParentPath = 3
		}
	}
}
