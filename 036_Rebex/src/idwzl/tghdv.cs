/*
 * Normalizes archive entry paths and splits and classifies them. hfchw picks between two
 * normalizers by options.onauh. ucxao only collapses separator runs and trims them at both ends,
 * while ubdob also resolves "." and ".." segments. Both replace characters listed in options.gavbs
 * with '_' and write the chosen separator. Each takes its StringBuilder from options.qehia and
 * hands it back through nvfla before returning. The remaining helpers split on '/', test for
 * non-ASCII content and read file attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using in0bPobtc;
using qkzd0tRIo;
using Rebex.IO;
using Rebex.IO.Compression;

namespace idwzl
{
	internal static class tghdv
	{
		private enum State
		{
			Name,
			Separator,
			Dot,
			DotDot
		}

		public static readonly char[] gnfgc = new char[2] { svbxn.yrofw, svbxn.ntlkc };

		public static readonly char[] pckig = svbxn.ikqup();

		/// <summary>
		/// eojoc and pckig refer to the same array instance, so a change to its elements shows
		/// through both fields.
		/// </summary>
		public static readonly char[] eojoc = pckig;

		public static string hhgrb(ZipArchiveOptions options, string path, bool keepSpecial)
		{
			// Entry paths produced here always use '/' as the separator.
			return hfchw(options, path, '/', keepSpecial);
		}

		public static string hfchw(ZipArchiveOptions options, string path, char separator, bool keepSpecial)
		{
			if (options.onauh)
			{
				return ubdob(options, path, separator, keepSpecial);
			}
			return ucxao(options, path, separator, keepSpecial);
		}

		public static string ucxao(ZipArchiveOptions options, string path, char separator, bool keepSpecial)
		{
			if (path.Length == 0)
			{
				return path;
			}
			// Any character in options.zszok counts as a separator. Runs of them become one output
			// separator, and leading ones vanish because flag starts false.
			StringBuilder stringBuilder = options.qehia();
			bool flag = false;
			for (int i = 0; i < path.Length; i++)
			{
				char c = path[i];
				if (Array.IndexOf(options.zszok, c) >= 0)
				{
					if (flag)
					{
						stringBuilder.Append(separator);
					}
					flag = false;
				}
				else
				{
					stringBuilder.Append(ReplaceInvalidChar(options, c, keepSpecial));
					flag = true;
				}
			}
			// A trailing separator is always the last character appended, so it is cut. "//a\b/"
			// with '/' and '\' as separators gives "a/b".
			if (!flag && stringBuilder.Length > 0)
			{
				stringBuilder.Length--;
			}
			string result = stringBuilder.ToString();
			options.nvfla(stringBuilder);
			return result;
		}

		/// <summary>
		/// A character in svbxn.dmpif is kept when keepSpecial is set, even if gavbs lists it.
		/// </summary>
		private static char ReplaceInvalidChar(ZipArchiveOptions options, char c, bool keepSpecial)
		{
			if (keepSpecial && Array.IndexOf(svbxn.dmpif, c) >= 0)
			{
				return c;
			}
			if (options.gavbs.Length > 0 && Array.IndexOf(options.gavbs, c) >= 0)
			{
				return '_';
			}
			return c;
		}

		public static string ubdob(ZipArchiveOptions options, string path, char separator, bool keepSpecial)
		{
			if (path.Length == 0)
			{
				return path;
			}
			StringBuilder stringBuilder = options.qehia();
			State state = State.Separator;
			// Each entry is the builder length just after an appended separator, that is, where
			// the next segment starts; ".." truncates back to the previous entry.
			List<int> separatorPositions = new List<int>();
			for (int i = 0; i < path.Length; i++)
			{
				char c = path[i];
				bool isSeparator = Array.IndexOf(options.zszok, c) >= 0;
				switch (state)
				{
				case State.Name:
					if (isSeparator)
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(separator);
							separatorPositions.Add(stringBuilder.Length);
						}
						state = State.Separator;
					}
					else
					{
						stringBuilder.Append(ReplaceInvalidChar(options, c, keepSpecial));
					}
					break;
				// Extra separators are skipped, and a segment starting with '.' waits to see
				// whether it is ".", "..", or an ordinary name.
				case State.Separator:
					if (!isSeparator)
					{
						if (c == '.')
						{
							state = State.Dot;
						}
						else
						{
							stringBuilder.Append(ReplaceInvalidChar(options, c, keepSpecial));
							state = State.Name;
						}
					}
					break;
				case State.Dot:
					if (isSeparator)
					{
						state = State.Separator;
					}
					else if (c == '.')
					{
						state = State.DotDot;
					}
					else
					{
						stringBuilder.Append('.');
						stringBuilder.Append(ReplaceInvalidChar(options, c, keepSpecial));
						state = State.Name;
					}
					break;
				case State.DotDot:
					if (isSeparator)
					{
						// With one recorded separator, dropping the last segment leaves nothing.
						// With more, "a/b/../c" cuts "a/b/" back to "a/" and gives "a/c". With
						// none, a leading ".." is dropped, so "../x" gives "x".
						if (separatorPositions.Count == 1)
						{
							stringBuilder.Length = 0;
							separatorPositions.Clear();
						}
						else if (separatorPositions.Count > 1)
						{
							stringBuilder.Length = separatorPositions[separatorPositions.Count - 2];
							separatorPositions.RemoveAt(separatorPositions.Count - 1);
						}
						state = State.Separator;
					}
					else
					{
						stringBuilder.Append("..");
						stringBuilder.Append(ReplaceInvalidChar(options, c, keepSpecial));
						state = State.Name;
					}
					break;
				}
			}
			if (stringBuilder.Length == 0)
			{
				options.nvfla(stringBuilder);
				return string.Empty;
			}
			switch (state)
			{
			// The builder ends with a separator in these states, so "a/." gives "a".
			case State.Separator:
			case State.Dot:
				stringBuilder.Length--;
				break;
			case State.DotDot:
				if (separatorPositions.Count == 1)
				{
					options.nvfla(stringBuilder);
					return string.Empty;
				}
				if (separatorPositions.Count > 1)
				{
					// A trailing ".." drops its parent and that parent's separator: "a/b/.." keeps
					// the first segment and gives "a".
					stringBuilder.Length = separatorPositions[separatorPositions.Count - 2] - 1;
				}
				break;
			}
			string result = stringBuilder.ToString();
			options.nvfla(stringBuilder);
			return result;
		}

		/// <summary>
		/// rjpou keeps what follows the last '/', whpab what precedes it (empty if there is no
		/// '/'), and usmri replaces the last segment: for "a/b/c" they give "c", "a/b" and, with
		/// "d", "a/b/d".
		/// </summary>
		public static string rjpou(string path)
		{
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return path;
			}
			return path.Substring(index + 1);
		}

		public static string whpab(string path)
		{
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return string.Empty;
			}
			return path.Substring(0, index);
		}

		public static string usmri(string path, string name)
		{
			int index = path.LastIndexOf('/');
			if (index < 0)
			{
				return name;
			}
			return path.Substring(0, index + 1) + name;
		}

		/// <summary>
		/// True when any character is '\0' or at or above 0x80, that is, outside 1-127; an empty
		/// string gives false.
		/// </summary>
		public static bool udtxp(string value)
		{
			for (int i = 0; i < value.Length; i++)
			{
				if (value[i] <= '\0' || value[i] >= '\u0080')
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// No flags are returned unless a path is given and reading from disk is requested.
		/// </summary>
		public static FileAttributes rqaec(string path, bool readFromDisk)
		{
			if (path == null)
			{
				return default(FileAttributes);
			}
			if (!readFromDisk)
			{
				return default(FileAttributes);
			}
			return new LocalItem(path).Attributes;
		}
	}
}
