/*
 * Describes one path dialect (its separators, case rules, volume support and forbidden characters)
 * and applies it to path strings. The constructor fixes every setting, because all setters are
 * private, and caches the two separators that GetFileName and Combine split on. Combine validates
 * both inputs and takes the leading segment of a rooted path as a scheme. It then splits the rest
 * into segments and resolves empty, dot and dot-dot segments before joining them with
 * DirectorySeparator.
 */
using System;
using Rebex.IO;

namespace tzguv {

	internal class PathSyntax {

		char directorySeparator;
		char altDirectorySeparator;
		char volumeSeparator;
		bool isCaseSensitive;
		bool preservesCase;
		bool supportsVolumes;
		readonly char[] invalidPathChars;
		readonly char[] separators;
		public PathSyntax(char directorySeparator, char altDirectorySeparator, char volumeSeparator, bool isCaseSensitive, bool preservesCase, char[] invalidPathChars, bool supportsVolumes) {
			DirectorySeparator = directorySeparator;
			AltDirectorySeparator = altDirectorySeparator;
			VolumeSeparator = volumeSeparator;
			IsCaseSensitive = isCaseSensitive;
			PreservesCase = preservesCase;
			SupportsVolumes = supportsVolumes;
			this.invalidPathChars = invalidPathChars;
			// Both separators are treated alike when splitting, so a path may mix them.
			separators = new char[]{DirectorySeparator, AltDirectorySeparator};
		}
		public char DirectorySeparator {
			get {
				return directorySeparator;
			}
			private set {
				directorySeparator = value;
			}
		}
		public char AltDirectorySeparator {
			get {
				return altDirectorySeparator;
			}
			private set {
				altDirectorySeparator = value;
			}
		}
		public char VolumeSeparator {
			get {
				return volumeSeparator;
			}
			private set {
				volumeSeparator = value;
			}
		}
		public bool IsCaseSensitive {
			get {
				return isCaseSensitive;
			}
			private set {
				isCaseSensitive = value;
			}
		}
		public bool PreservesCase {
			get {
				return preservesCase;
			}
			private set {
				preservesCase = value;
			}
		}
		public bool SupportsVolumes {
			get {
				return supportsVolumes;
			}
			private set {
				supportsVolumes = value;
			}
		}

		public char[] GetInvalidPathChars() {
			return invalidPathChars;
		}

		public bool HasInvalidPathChars(string path) {
			if (path == null) throw new ArgumentNullException("path");
			if (path.IndexOfAny(invalidPathChars) >= 0) return true;
			return false;
		}

		public bool IsRooted(string path) {
			if (path == null) return false;
			if (path.Length == 0) return false;

			if (path[0] == DirectorySeparator || path[0] == AltDirectorySeparator) return true;
			// With ':' as the volume separator, "C:dir" counts as rooted. The check is skipped
			// when the volume separator equals a directory separator, since the first test already
			// covers that case.
			if (VolumeSeparator != DirectorySeparator && VolumeSeparator != AltDirectorySeparator && path.IndexOf(VolumeSeparator) >= 0) return true;

			return false;
		}

		public string GetFileName(string path) {
			if (path == null) throw new ArgumentNullException("path");

			int i = path.LastIndexOfAny(separators);
			if (i < 0) return path;

			// A trailing separator leaves an empty last segment, so "a/b/" yields "." while "a/b"
			// yields "b".
			i++;
			if (i == path.Length) return ".";
			return path.Substring(i);
		}

		public string Combine(string path, string relativePath) {
			if (path == null) throw new ArgumentNullException("path");
			if (relativePath == null) throw new ArgumentNullException("relativePath");
			if (HasInvalidPathChars(path)) throw new FilesystemException(FilesystemExceptionStatus.InvalidPath, "Path contains invalid characters.");
			if (HasInvalidPathChars(relativePath)) throw new FilesystemException(FilesystemExceptionStatus.InvalidPath, "Path contains invalid characters.");

			nvyvt<string, irehg<string>> arr = mxmef.paczx<string>(8);

			bool useBaseScheme;
			// A rooted relativePath replaces the base path entirely: the text before its first
			// separator becomes the scheme, and relativePath is nulled so it is not split a second
			// time.
			if (IsRooted(relativePath)) {
				int i = relativePath.IndexOfAny(separators);
				if (i < 0) {
					throw new FilesystemException(FilesystemExceptionStatus.InvalidPath, "Invalid relative path.");
				}
				string scheme = relativePath.Substring(0, i);

				path = relativePath.Substring(i + 1);
				relativePath = null;

				arr.yrhbs(scheme);

				useBaseScheme = true;
			} else if (IsRooted(path)) {
				int i = path.IndexOfAny(separators);
				if (i < 0) {
					throw new FilesystemException(FilesystemExceptionStatus.InvalidPath);
				}
				string scheme = path.Substring(0, i);

				path = path.Substring(i + 1);

				arr.yrhbs(scheme);

				useBaseScheme = true;
			} else {
				useBaseScheme = false;
			}

			if (path.Length > 0) {
				arr.bzbir(path.Split(separators));
			}
			if (relativePath != null && relativePath.Length > 0) {
				arr.bzbir(relativePath.Split(separators));
			}

			// simplify the path (all dot, dot dot and empty dir names must go)
			for (int i = (useBaseScheme ? 1 : 0); i < arr.efphu; i++) {
				switch (arr[i]) {
					case "":
					case ".":	// no change in the path - just remove this path segment
						arr.gomcw(i);
						i--;
						break;
					case "..":
						// A dot-dot at the first segment has no parent to cancel, so it is only
						// dropped and the result cannot climb above the root. For example, with
						// '/' and '\\', Combine("/a/b", "../c") gives the elements "", a, b, ..,
						// c; the dot-dot cancels b, leaving "/a/c".
						if (i > (useBaseScheme ? 1 : 0)) {
							arr.fsspi(i - 1, 2);
							i -= 2;
						} else {
							arr.gomcw(i);
							i--;
						}
						break;
				}
			}

			if (arr.efphu == 0) return "";
			// Only the scheme is left, for example when every segment cancels out.
			if (arr.efphu == 1 && useBaseScheme) arr.afcuo(0, "");

			return string.Join(DirectorySeparator.ToString(), arr.ytdmi());
		}

		public string NormalizeSeparators(string path) {
			// When the two separators are equal there is nothing to replace, and the path is
			// returned as is.
			if (AltDirectorySeparator != DirectorySeparator) {
				path = path.Replace(AltDirectorySeparator, DirectorySeparator);
			}
			return path;
		}
	}
}
