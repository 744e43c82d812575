/*
 * Compares two paths ordinally and ignoring case, so "/A/b" and "/a/B" count as equal.
 */
using System;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class FileSystem
	{
        private static bool PathComparisonEquals(string first, string second)
        {
            return first.Equals(second, StringComparison.OrdinalIgnoreCase);
        }
	}
}
