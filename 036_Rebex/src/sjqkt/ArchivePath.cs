/*
 * Normalizes archive entry paths and splits them on '/'. Path segments are split at any character
 * in options.gcdaz, empty segments are dropped, and the segments are joined with a chosen
 * separator ('/' by default). Characters listed in options.qzppj become '_' unless preserved. When
 * options.dbder is set, "." and ".." segments are resolved as well. Each normalizer takes a
 * StringBuilder from options.yqqyh and hands it back through options.odxxt once the result string
 * is built. The file-name helpers assume '/' as the only separator, as in a normalized path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.IO;
using Rebex.IO.Compression;

namespace sjqkt
{
	internal static class ArchivePath
	{
		public static readonly char[] Separators = new char[2] { wasat.zxmiv, wasat.tqbdz };

		public static readonly char[] InvalidPathChars = wasat.pmair();

		public static readonly char[] InvalidFileNameChars = wasat.diemg();

		public static string Normalize(ZipArchiveOptions options, string path, bool preserveSpecialChars)
		{
			return Normalize(options, path, '/', preserveSpecialChars);
		}

		public static string Normalize(ZipArchiveOptions options, string path, char separator, bool preserveSpecialChars)
		{
			if (options.dbder)
			{
				return NormalizeResolvingDots(options, path, separator, preserveSpecialChars);
			}
			return NormalizeSimple(options, path, separator, preserveSpecialChars);
		}

		public static string NormalizeSimple(ZipArchiveOptions options, string path, char separator, bool preserveSpecialChars)
		{
			if (path.Length == 0)
			{
				return path;
			}
			StringBuilder stringBuilder = options.yqqyh();
			// True while inside a segment, so a run of separators emits one separator only after
			// non-empty text. For example, if '\' and '/' are both separators, "\a//b/" becomes
			// "a/b".
			bool inSegment = false;
			for (int i = 0; i < path.Length; i++)
			{
				char c = path[i];
				if (Array.IndexOf(options.gcdaz, c) >= 0)
				{
					if (inSegment)
					{
						stringBuilder.Append(separator);
					}
					inSegment = false;
					continue;
				}
				stringBuilder.Append(MapChar(options, c, preserveSpecialChars));
				inSegment = true;
			}
			// The last segment was followed by a separator that was already appended, so it is
			// removed.
			if (!inSegment && stringBuilder.Length > 0)
			{
				stringBuilder.Length--;
			}
			string result = stringBuilder.ToString();
			options.odxxt(stringBuilder);
			return result;
		}

		private static char MapChar(ZipArchiveOptions options, char c, bool preserveSpecialChars)
		{
			// The preserve check comes first, so a character in wasat.malsn is kept even if qzppj
			// lists it.
			if (preserveSpecialChars && Array.IndexOf(wasat.malsn, c) >= 0)
			{
				return c;
			}
			if (options.qzppj.Length != 0 && Array.IndexOf(options.qzppj, c) >= 0)
			{
				return '_';
			}
			return c;
		}

		public static string NormalizeResolvingDots(ZipArchiveOptions options, string path, char separator, bool preserveSpecialChars)
		{
			if (path.Length == 0)
			{
				return path;
			}
			StringBuilder stringBuilder = options.yqqyh();
			PathState state = PathState.AtSegmentStart;
			// Builder length just after each separator appended. Going back one ".." truncates the
			// builder to the second-to-last entry.
			List<int> segmentEnds = new List<int>();
			for (int i = 0; i < path.Length; i++)
			{
				char c = path[i];
				bool isSeparator = Array.IndexOf(options.gcdaz, c) >= 0;
				switch (state)
				{
				case PathState.InSegment:
					if (isSeparator)
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(separator);
							segmentEnds.Add(stringBuilder.Length);
						}
						state = PathState.AtSegmentStart;
					}
					else
					{
						stringBuilder.Append(MapChar(options, c, preserveSpecialChars));
					}
					break;
				// A leading '.' is held back until the next character shows whether the segment is
				// ".", "..", or an ordinary name such as ".x".
				case PathState.AtSegmentStart:
					if (!isSeparator)
					{
						if (c == '.')
						{
							state = PathState.OneDot;
							break;
						}
						stringBuilder.Append(MapChar(options, c, preserveSpecialChars));
						state = PathState.InSegment;
					}
					break;
				case PathState.OneDot:
					if (isSeparator)
					{
						state = PathState.AtSegmentStart;
						break;
					}
					if (c == '.')
					{
						state = PathState.TwoDots;
						break;
					}
					stringBuilder.Append('.');
					stringBuilder.Append(MapChar(options, c, preserveSpecialChars));
					state = PathState.InSegment;
					break;
				case PathState.TwoDots:
					if (isSeparator)
					{
						// Tracing "a/b/../c": after "a/b/" the ends are [2,4], so ".." cuts the
						// builder back to length 2, giving "a/", and the final result is "a/c".
						// With no ends recorded, as in "../a", the ".." is simply dropped.
						if (segmentEnds.Count == 1)
						{
							stringBuilder.Length = 0;
							segmentEnds.Clear();
						}
						else if (segmentEnds.Count > 1)
						{
							stringBuilder.Length = segmentEnds[segmentEnds.Count - 2];
							segmentEnds.RemoveAt(segmentEnds.Count - 1);
						}
						state = PathState.AtSegmentStart;
						break;
					}
					// Three or more dots, or dots followed by other text such as "..x", form an
					// ordinary segment.
					stringBuilder.Append("..");
					stringBuilder.Append(MapChar(options, c, preserveSpecialChars));
					state = PathState.InSegment;
					break;
				}
			}
			if (stringBuilder.Length == 0)
			{
				options.odxxt(stringBuilder);
				return string.Empty;
			}
			// At the end, a pending "." or an empty final segment leaves a trailing separator,
			// which is trimmed. A pending ".." removes the last segment: "a/.." gives "" and
			// "a/b/.." gives "a".
			switch (state)
			{
			case PathState.AtSegmentStart:
			case PathState.OneDot:
				stringBuilder.Length--;
				break;
			case PathState.TwoDots:
				if (segmentEnds.Count == 1)
				{
					options.odxxt(stringBuilder);
					return string.Empty;
				}
				if (segmentEnds.Count > 1)
				{
					stringBuilder.Length = segmentEnds[segmentEnds.Count - 2] - 1;
				}
				break;
			}
			string result = stringBuilder.ToString();
			options.odxxt(stringBuilder);
			return result;
		}

		public static string GetFileName(string path)
		{
			// For "a/b/c.txt" this gives "c.txt". A path with no '/' is returned whole.
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return path;
			}
			return path.Substring(index + 1);
		}

		public static string GetDirectoryName(string path)
		{
			// For "a/b/c.txt" this gives "a/b". A path with no '/' has no directory, so the result
			// is empty.
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return string.Empty;
			}
			return path.Substring(0, index);
		}

		public static string ReplaceFileName(string path, string fileName)
		{
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return fileName;
			}
			return path.Substring(0, index + 1) + fileName;
		}

		public static bool ContainsNonAscii(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				int c = text[i];
				// Besides characters at or above 128, the NUL character also counts.
				if (c == 0 || c >= 128)
				{
					return true;
				}
			}
			return false;
		}

		public static FileAttributes GetLocalAttributes(string path, bool useAttributes)
		{
			if (path == null)
			{
				return FileAttributes.None;
			}
			// Without a path, or when attributes are not wanted, the result is None. Otherwise the
			// attributes are read from the local file system.
			if (!useAttributes)
			{
				return FileAttributes.None;
			}
			return new LocalItem(path).Attributes;
		}

		private enum PathState
		{
			InSegment,
			AtSegmentStart,
			OneDot,
			TwoDots
		}
	}
}
