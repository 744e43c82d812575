/*
 * Checks a path argument against a PathMode and throws ArgumentException when it fails. A null or
 * empty path passes without any check. Wildcards may appear only in the final name part. In File
 * and NewFile modes, a path whose end names a directory, such as one ending in a separator, ".",
 * or "..", is rejected as ambiguous.
 */
using System;

namespace Rebex.Tools
{
	internal static class PathValidator
	{
		public static void CheckPath(string path, PathMode mode, string paramName)
		{
			CheckPathCore(path, mode, PathConstants.DirectorySeparators, paramName);
		}

		public static void CheckPath(string path, PathMode mode, char[] separators, string paramName)
		{
			CheckPathCore(path, mode, separators, paramName);
		}

		private static void CheckPathCore(string path, PathMode mode, char[] separators, string paramName)
		{
			if (string.IsNullOrEmpty(path))
				return;

			int wildcardIndex = path.IndexOfAny(PathConstants.WildcardChars);
			if (wildcardIndex >= 0)
			{
				int nameStart = Formatter.FindFileNameStart(path, separators);
				if (wildcardIndex < nameStart)
					throw new ArgumentException("Illegal use of wildcards in path.", paramName);
			}

			// Traced cases: "dir/" is ambiguous, "." and ".." are ambiguous, "x." is not, "dir/."
			// and "dir/.." are ambiguous, and "a.." is not, because the character before ".." is
			// not a separator.
			if (mode == PathMode.File || mode == PathMode.NewFile)
			{
				bool ambiguous = false;
				int index = path.Length - 1;
				if (Contains(separators, path[index]))
				{
					ambiguous = true;
				}
				else if (path[index] == '.')
				{
					index--;
					if (path.Length == 1)
						ambiguous = true;
					else if (path.Length == 2)
						ambiguous = path[index] == '.' || Contains(separators, path[index]);
					else if (Contains(separators, path[index]))
						ambiguous = true;
					else if (path[index] == '.')
						ambiguous = Contains(separators, path[index - 1]);
				}

				if (ambiguous)
					throw new ArgumentException("Ambiguous usage of path and mode.", paramName);
			}
		}

		private static bool Contains<T>(T[] items, T value)
		{
			return Array.IndexOf<T>(items, value) >= 0;
		}
	}
}
