using System;
using System.IO;
using Rebex.IO;

namespace przdo
{
	static class nihiu
	{
		/// <summary>
		/// Maps each accepted value one-to-one; a default value maps to the default result, and any
		/// other unlisted value throws ArgumentException.
		/// </summary>
		public static xmjub cnljl(bknrk value)
		{
			switch (value)
			{
				case default(bknrk):
					return default(xmjub);
				case bknrk.xpovi:
					return xmjub.mlptq;
				case bknrk.tvkag:
					return xmjub.gwawi;
			}
			if (value != bknrk.zwysw)
			{
				if (value == bknrk.ndwsu)
				{
					return xmjub.qeqhx;
				}
				throw new ArgumentException(bg.ck(40507), bg.ck(40642));
			}
			return xmjub.dopnq;
		}

		/// <summary>
		/// Accepts only the default and five listed values; anything else throws ArgumentException.
		/// </summary>
		public static uoabl nndcl(bknrk value)
		{
			switch (value)
			{
				case default(bknrk):
					return default(uoabl);
				case bknrk.fiwnz:
					return uoabl.zsoii;
				case bknrk.ilayy:
					return uoabl.skkmx;
			}
			if (value != bknrk.nuzsj)
			{
				if (value != bknrk.zztbi)
				{
					if (value == bknrk.fswkg)
					{
						return uoabl.eydeo;
					}
					throw new ArgumentException(bg.ck(40507), bg.ck(40642));
				}
				return uoabl.mwsrw;
			}
			return uoabl.jodqe;
		}

		/// <summary>
		/// Accepts the default and five listed values; every other value throws ArgumentException.
		/// </summary>
		public static bjdik vfasu(bknrk value)
		{
			switch (value)
			{
				case default(bknrk):
					return default(bjdik);
				case bknrk.fiwnz:
					return bjdik.aljtb;
				case bknrk.dizzo:
					return bjdik.odoji;
			}
			if (value != bknrk.ilayy)
			{
				if (value != bknrk.wexcb)
				{
					if (value == bknrk.fswkg)
					{
						return bjdik.ysktr;
					}
					throw new ArgumentException(bg.ck(40507), bg.ck(40642));
				}
				return bjdik.zoajt;
			}
			return bjdik.hhdiv;
		}

		public static string kotga(string text, string oldValue, string newValue)
		{
			// Replaces repeatedly until the length stops changing, so overlapping runs such as
			// tripled separators collapse fully; the result is the last string that was still
			// shrinking.
			string text2 = text.Replace(oldValue, newValue);
			while (text2.Length != text.Length)
			{
				string text3 = text2;
				text2 = text2.Replace(oldValue, newValue);
				text = text3;
			}
			return text;
		}

		/// <summary>
		/// Returns false for an empty text instead of indexing into it.
		/// </summary>
		public static bool sodqe(string text, params char[] chars)
		{
			if (text.Length == 0)
			{
				return false;
			}
			return mlfih(text, 0, chars);
		}

		/// <summary>
		/// Checks the last character; an empty text gives false.
		/// </summary>
		public static bool inrdi(string text, params char[] chars)
		{
			if (text.Length == 0)
			{
				return false;
			}
			return mlfih(text, text.Length - 1, chars);
		}

		/// <summary>
		/// No bounds check: index must lie inside text.
		/// </summary>
		public static bool mlfih(string text, int index, params char[] chars)
		{
			return Array.IndexOf(chars, text[index]) >= 0;
		}

		/// <summary>
		/// Folds every extra separator into the first one, so callers compare against separators[0]
		/// only.
		/// </summary>
		public static string wivhp(string path, char[] separators, bool local, out bool endsWithSeparator, out bool isDotPath)
		{
			char separator = separators[0];
			for (int i = 1; i < separators.Length; i++)
			{
				path = path.Replace(separators[i], separator);
			}
			// A local drive-relative path such as a letter plus colon is resolved by the helper,
			// alone or joined to the rest of the path.
			if (local && path.Length > 1 && char.IsLetter(path[0]) && path[1] == xrpcj.uyldu)
			{
				if (path.Length == 2)
				{
					path = gcjxi.bqvvm(path);
				}
				else if (path[2] != separator)
				{
					path = Path.Combine(gcjxi.bqvvm(path.Substring(0, 2)), path.Remove(0, 2));
				}
			}
			// Throws on an empty path, since the last character is read without a length check.
			endsWithSeparator = (path[path.Length - 1] == separator);
			// Trimming separators leaves an empty text for a bare root, which never counts as a
			// dot path.
			string text = path.Trim(separator);
			switch (text.Length)
			{
				case 0:
					isDotPath = false;
					break;
				default:
					isDotPath = (text.EndsWith(separator + bg.ck(22393), StringComparison.Ordinal) || text.EndsWith(separator + bg.ck(21927), StringComparison.Ordinal));
					break;
				case 1:
					isDotPath = (text[0] == '.');
					break;
				case 2:
					isDotPath = text.Equals(bg.ck(21927), StringComparison.Ordinal);
					break;
			}
			return path;
		}

		public static bool gdksi(string path, char[] separators)
		{
			bool endsWithSeparator;
			bool isDotPath;
			nihiu.wivhp(path, separators, false, out endsWithSeparator, out isDotPath);
			return endsWithSeparator || isDotPath;
		}

		/// <summary>
		/// True only when a wildcard occurs before the position the helper returns; no wildcard
		/// gives false.
		/// </summary>
		public static bool jnigz(string path, char[] separators)
		{
			int wildcardIndex = path.IndexOfAny(xrpcj.mbdhb);
			int separatorIndex = roihn.kjmud(path, separators);
			if (wildcardIndex >= 0)
			{
				return wildcardIndex < separatorIndex;
			}
			return false;
		}
	}
}
