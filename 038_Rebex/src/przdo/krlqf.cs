/*
 * Helpers for slash-separated paths that may start with a "scheme:/" prefix. They validate paths
 * against regexes chosen by a process-wide mode, split and join paths, add and trim slashes, and
 * extract parent, name, scheme and extension. They also filter sequences by wildcard and convert
 * between strings and UTF-8 streams. The mode property cclrk swaps pathRegex and absolutePathRegex
 * under a lock, and bhtqm and raeqf use whichever pair is current; xesob and wpmzd also follow
 * that mode. Most helpers build on bjian and cmera (trailing slash) and on yiwwk and kljlk (slash
 * trimming).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Rebex;

namespace przdo
{
	internal static class krlqf
	{
		public const string wilth = ".";
		public const string zvhwi = "..";
		public const string noono = ":";
		public const char zxucv = '\\';
		public const char oojwm = ':';
		public const string aaaqa = "*______EOF______*";
		public const string kygvk = "*";

		/// <summary>
		/// Characters that jyagt reports as invalid when cclrk is off; vsibv, used when cclrk is
		/// on, leaves out the backslash.
		/// </summary>
		public static readonly char[] xwgas = new char[3] { '/', ':', '\\' };

		public static readonly char[] vsibv = new char[2] { '/', ':' };

		private const int NotFound = -1;

		private const int SchemeSeparatorLength = 2;

		/// <summary>
		/// Segment classes exclude slash, backslash, colon, CR, LF, '*' and '?', and each segment
		/// character may be followed by one slash, so two slashes in a row never match; for example
		/// "ftp:/dir/file" matches.
		/// </summary>
		public const string pbmyf = "^[^\\/\\\\:\\n\\r\\*\\?]+:\\/(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$";

		/// <summary>
		/// Same shape as pbmyf, but the segment class omits the backslash, so backslashes are
		/// allowed inside segments.
		/// </summary>
		public const string wermv = "^[^\\/\\\\:\\n\\r\\*\\?]+:\\/(?:[^\\/:\\n\\r\\*\\?]\\/?)*$";

		/// <summary>
		/// Relative form: an optional leading slash, then segments whose class excludes backslash;
		/// hilki and pbmyf form the pair used when cclrk is on.
		/// </summary>
		public const string hilki = "^\\/?(?:[^\\/\\\\:\\n\\r\\*\\?]\\/?)*$";

		public const string dmoyo = "^\\/?(?:[^\\/:\\n\\r\\*\\?]\\/?)*$";

		private const string EndAnchor = "$";

		private const string StartAnchor = "^";

		private const int SingleCharacter = 1;

		private const int SingleOccurrence = 1;

		/// <summary>
		/// Built the same way as the suffix EndsWithSchemeSeparator tests; nwsai and zucxh search
		/// for it.
		/// </summary>
		public static readonly string kbnrk = roihn.ozcij("{0}{1}", ':', '/');

		/// <summary>
		/// Regex.Escape output for the wildcard characters, so CreateWildcardRegex can find them
		/// again after escaping the whole pattern.
		/// </summary>
		private static readonly string escapedAsterisk = Regex.Escape("*");

		private static readonly string escapedQuestionMark = Regex.Escape("?");

		/// <summary>
		/// Both default regexes are compiled at type initialisation; the alternates are built only
		/// the first time cclrk is set to true.
		/// </summary>
		private static readonly Regex defaultPathRegex = CreateRegex(dmoyo);

		private static readonly Regex defaultAbsolutePathRegex = CreateRegex(wermv);

		private static Regex alternatePathRegex;

		private static Regex alternateAbsolutePathRegex;

		/// <summary>
		/// Current selections: written only by the cclrk setter under the lock, and read by bhtqm
		/// and raeqf without taking it.
		/// </summary>
		private static Regex pathRegex = defaultPathRegex;

		private static Regex absolutePathRegex = defaultAbsolutePathRegex;

		private static bool alternateMode = false;

		/// <summary>
		/// Getter and setter both lock on the defaultPathRegex instance, so a mode switch replaces
		/// both current regexes and alternateMode together.
		/// </summary>
		public static bool cclrk
		{
			get
			{
				Regex regex = defaultPathRegex;
				bool lockTaken = false;
				try
				{
					Monitor.Enter(regex, ref lockTaken);
					return alternateMode;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(regex);
					}
				}
			}
			set
			{
				Regex regex = defaultPathRegex;
				bool lockTaken = false;
				try
				{
					Monitor.Enter(regex, ref lockTaken);
					if (value)
					{
						// Both alternates are assigned together, so testing one for null is
						// enough, and each is created once for the process.
						if (alternatePathRegex == null)
						{
							alternatePathRegex = CreateRegex(hilki);
							alternateAbsolutePathRegex = CreateRegex(pbmyf);
						}
						pathRegex = alternatePathRegex;
						absolutePathRegex = alternateAbsolutePathRegex;
					}
					else
					{
						pathRegex = defaultPathRegex;
						absolutePathRegex = defaultAbsolutePathRegex;
					}
					alternateMode = value;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(regex);
					}
				}
			}
		}

		/// <summary>
		/// Reads cclrk, so each call takes the lock once.
		/// </summary>
		public static char[] xesob
		{
			get
			{
				if (!cclrk)
				{
					return xwgas;
				}
				return vsibv;
			}
		}

		public static bool bhtqm(string path)
		{
			return absolutePathRegex.IsMatch(path);
		}

		public static bool raeqf(string path)
		{
			return pathRegex.IsMatch(path);
		}

		/// <summary>
		/// Yields every segment except the last named one. For example, "a:/b/c" becomes "a:/b/c/"
		/// and splits into "a:", "b", "c", "", and the loop stops before the final two, yielding
		/// "a:" and "b".
		/// </summary>
		public static IEnumerable<string> ssbdv(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			path = cmera(path);
			string[] array = path.Split('/');
			for (int i = 0; i < array.Length - 2; i++)
			{
				yield return array[i];
			}
		}

		/// <summary>
		/// Trailing slashes are trimmed before splitting, so "ftp:/a/b/" gives "ftp:", "a", "b"
		/// with no empty last element.
		/// </summary>
		public static ArrayView<string> fwhfw(string absoluteUri)
		{
			if (absoluteUri == null)
			{
				throw new ArgumentNullException("absoluteUri");
			}
			if (string.IsNullOrEmpty(absoluteUri))
			{
				return ArrayView<string>.Empty;
			}
			absoluteUri = yiwwk(absoluteUri);
			return (ArrayView<string>)absoluteUri.Split('/');
		}

		public static string dlmpx(xtvnw uri)
		{
			return kioow((string)uri);
		}

		/// <summary>
		/// The search runs on a copy with a trailing slash, so a bare "ftp:" still finds the
		/// separator and yields "". For example, "ftp:/dir/file" gives "dir/file/", which is
		/// trimmed to "dir/file" because the input had no trailing slash. Input without a separator
		/// is returned unchanged.
		/// </summary>
		public static string nwsai(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (path == string.Empty)
			{
				return path;
			}
			bool flag = bjian(path);
			string text = cmera(path);
			int num = text.IndexOf(kbnrk, StringComparison.OrdinalIgnoreCase);
			if (num == -1)
			{
				return path;
			}
			string text2 = text.Substring(num + kbnrk.Length);
			if (!flag)
			{
				return yiwwk(text2);
			}
			return text2;
		}

		/// <summary>
		/// Removes every trailing colon, so "ftp::" becomes "ftp".
		/// </summary>
		public static string bxpht(this string scheme)
		{
			if (string.IsNullOrEmpty(scheme))
			{
				throw new ArgumentNullException("scheme");
			}
			return scheme.TrimEnd(':');
		}

		/// <summary>
		/// A root such as "ftp:/" is returned as is. Otherwise one trailing slash is dropped and
		/// the text is cut at the last slash. "ftp:/a/b/" gives "ftp:/a", and "ftp:/a" first gives
		/// "ftp:", which gets its slash back so the parent is the root "ftp:/".
		/// </summary>
		public static string jnbpc(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (EndsWithSchemeSeparator(path))
			{
				return path;
			}
			string text = (EndsWithSlash(path) ? path.Substring(0, path.Length - 1) : path);
			int num = text.LastIndexOf('/');
			if (num == -1)
			{
				return "";
			}
			string text2 = text.Substring(0, num);
			if (text2.Length > 0 && text2[text2.Length - 1] == ':')
			{
				text2 = cmera(text2);
			}
			return NormalizeResult(text2);
		}

		/// <summary>
		/// Drops one trailing slash and returns the text after the last slash, so "ftp:/a/b/" gives
		/// "b", while a path with no slash, such as "name", gives "".
		/// </summary>
		public static string qugno(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (path[path.Length - 1] == '/')
			{
				path = path.Substring(0, path.Length - 1);
			}
			int num = path.LastIndexOf('/');
			if (num == -1)
			{
				return "";
			}
			return NormalizeResult(path.Substring(num + 1));
		}

		/// <summary>
		/// Takes the text before the first colon; with no colon the result is "".
		/// </summary>
		public static string ygyta(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			int num = path.IndexOf(':');
			if (num == -1)
			{
				return "";
			}
			string text = path.Substring(0, num);
			if (!roihn.kdmfw(text))
			{
				return text;
			}
			return "";
		}

		/// <summary>
		/// Skips null and empty parts and adds '/' after a part unless it already ends with one or
		/// sits at the last array index. ("a", "b/", "c") gives "a/b/c", but ("a", "") gives "a/",
		/// because the index test looks at the array, not the last non-empty part.
		/// </summary>
		public static string tybpq(params string[] parts)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < parts.Length; i++)
			{
				string text = parts[i];
				if (!string.IsNullOrEmpty(text))
				{
					stringBuilder.Append(text);
					if (!bjian(text) && !IsLastIndex(parts, i))
					{
						stringBuilder.Append('/');
					}
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Only trailing slashes are removed from each side, so a leading slash on second stays;
		/// dnfuy strips it with kljlk before calling.
		/// </summary>
		public static string pvqpn(string first, string second)
		{
			if (string.IsNullOrEmpty(first))
			{
				return second ?? string.Empty;
			}
			if (string.IsNullOrEmpty(second))
			{
				return first;
			}
			string trimmedFirst = yiwwk(first);
			string trimmedSecond = yiwwk(second);
			return roihn.ozcij("{0}/{1}", trimmedFirst, trimmedSecond);
		}

		/// <summary>
		/// The first element is the scheme and is followed by ":/", even if it is empty. Later
		/// parts lose one leading slash. ("ftp", "/a", "b/", "c") gives "ftp:/" + "a/" + "b/" + "c"
		/// = "ftp:/a/b/c".
		/// </summary>
		public static string aeeww(params string[] parts)
		{
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = false;
			for (int i = 0; i < parts.Length; i++)
			{
				string text = parts[i];
				if (!flag)
				{
					stringBuilder.Append(text);
					stringBuilder.Append(':');
					stringBuilder.Append('/');
					flag = true;
					continue;
				}
				string text2 = text;
				if (StartsWithSlash(text2))
				{
					text2 = text2.Substring(1);
				}
				stringBuilder.Append(text2);
				if (ShouldAppendSeparator(parts, text2, text, i))
				{
					stringBuilder.Append('/');
				}
			}
			return stringBuilder.ToString();
		}

		public static string vbxwv(string scheme, string path)
		{
			string trimmedPath = kljlk(path);
			return roihn.ozcij("{0}:/{1}", scheme, trimmedPath);
		}

		/// <summary>
		/// Leading slashes of both parts are stripped. If either part is empty, vbxwv builds the
		/// result from the other alone; ("ftp", "/a", "/b") gives "ftp:/a/b".
		/// </summary>
		public static string vcamy(string scheme, string first, string second)
		{
			string text = kljlk(first);
			string text2 = kljlk(second);
			if (string.IsNullOrEmpty(text))
			{
				return vbxwv(scheme, second);
			}
			if (string.IsNullOrEmpty(text2))
			{
				return vbxwv(scheme, first);
			}
			return roihn.dtqqj("{0}:/{1}/{2}", scheme, text, text2);
		}

		private static bool ShouldAppendSeparator(string[] parts, string trimmedPart, string part, int index)
		{
			// Tests the untrimmed part for a trailing slash; a part that was only "/" trims to
			// empty and gets no separator.
			if (!string.IsNullOrEmpty(trimmedPart) && !System.Linq.Enumerable.Last(part).Equals('/'))
			{
				return !IsLastIndex(parts, index);
			}
			return false;
		}

		private static bool StartsWithSlash(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}
			return value[0].Equals('/');
		}

		/// <summary>
		/// Arguments are checked when the method is called, because only the private WildcardMatch
		/// is a lazy iterator. "*" and "" return the same collection instance unfiltered.
		/// </summary>
		public static IEnumerable<T> kpovq<T>(this IEnumerable<T> collection, Func<T, string> selectKeyFunction, string pattern)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			if (selectKeyFunction == null)
			{
				throw new ArgumentNullException("selectKeyFunction");
			}
			if (pattern == null)
			{
				throw new ArgumentNullException("pattern");
			}
			if (pattern == "*" || pattern.Equals(string.Empty))
			{
				return collection;
			}
			return WildcardMatch(collection, selectKeyFunction, pattern);
		}

		public static IEnumerable<string> gshgq(this IEnumerable<string> collection, string pattern)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			if (pattern == null)
			{
				throw new ArgumentNullException("pattern");
			}
			if (pattern == "*" || pattern.Equals(string.Empty))
			{
				return collection;
			}
			return WildcardMatch(collection, pattern);
		}

		public static IEnumerable<TItem> tdkxe<TItem>(this IEnumerable<TItem> collection, string pattern, Func<TItem, string> propertySelector)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			if (pattern == null)
			{
				throw new ArgumentNullException("pattern");
			}
			if (propertySelector == null)
			{
				throw new ArgumentNullException("propertySelector");
			}
			if (pattern == "*" || pattern.Equals(string.Empty))
			{
				return collection;
			}
			return WildcardMatch(collection, pattern, propertySelector);
		}

		/// <summary>
		/// A path equal to specialName plus "$", ignoring case, is accepted as is. Otherwise any
		/// character from xesob makes it invalid, and the message lists up to ten occurrences with
		/// zero-based positions. The scan goes one character type at a time in array order, so with
		/// cclrk off "a:b/c" reports "'/' at position 3; ':' at position 1".
		/// </summary>
		public static usgeq jyagt(string path, string specialName = null)
		{
			if (path == null)
			{
				return new usgeq
				{
					nhojl = false,
					edlrj = "Path cannot be null."
				};
			}
			if (path.Length == 0)
			{
				return new usgeq
				{
					nhojl = false,
					edlrj = "Path cannot be empty."
				};
			}
			if (specialName != null && path.Equals(specialName + "$", StringComparison.OrdinalIgnoreCase))
			{
				return (usgeq)true;
			}
			char[] array = xesob;
			if (path.IndexOfAny(array) == -1)
			{
				return (usgeq)true;
			}
			int num = 0;
			string empty = string.Empty;
			char? c = null;
			int num2 = -1;
			char[] array2 = array;
			foreach (char c2 in array2)
			{
				if (num >= 10)
				{
					break;
				}
				int num3 = -1;
				while ((num3 = path.IndexOf(c2, num3 + 1)) != -1 && num < 10)
				{
					// The last hit is kept for the single-occurrence message, which names just
					// that character and position.
					c = c2;
					num2 = num3;
					num++;
					if (num > 1)
					{
						empty += "; ";
					}
					empty += $"'{c2}' at position {num3}";
				}
			}
			string text = " It can be useful when accessing the file system - in such case, please consider using safe pathnames instead (see http://help.example/#t=PhysicalLogical.htm).";
			string text2;
			if (num == 1)
			{
				string text3 = $"'{c}' at position {num2}";
				text2 = roihn.ozcij("The path contains invalid character - {0}.{1}", text3, text);
			}
			else
			{
				string text4 = "s";
				text2 = roihn.dtqqj("The path contains invalid character{0} - {1}.{2}", text4, empty, text);
			}
			return new usgeq
			{
				nhojl = false,
				edlrj = text2
			};
		}

		/// <summary>
		/// Adds a slash only when one is missing, so "a/" stays "a/" and "a" becomes "a/".
		/// </summary>
		public static string cmera(this string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("Argument cannot be null or empty.");
			}
			return bjian(path) ? path : (path + "/");
		}

		public static string zqjya(this string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException("Argument cannot be null or empty.");
			}
			return (path[0] == '/') ? path : ("/" + path);
		}

		public static bool bjian(this string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			return path[path.Length - 1] == '/';
		}

		public static xtvnw absww(this string path, xtvnw baseUri)
		{
			return (xtvnw)dnfuy(path, baseUri);
		}

		/// <summary>
		/// "" and "/" map to the base's ntboq. A path without a colon is joined to it, so a base of
		/// "ftp:/a/" and "/b" give "ftp:/a/b". A path with a colon is returned unchanged.
		/// </summary>
		public static string dnfuy(this string path, xtvnw baseUri)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (baseUri == null)
			{
				throw new ArgumentNullException("baseUri");
			}
			if (path == string.Empty || (path.Length == 1 && System.Linq.Enumerable.First(path) == '/'))
			{
				return baseUri.ntboq;
			}
			if (!hjucn(path))
			{
				return pvqpn(baseUri.ntboq, kljlk(path));
			}
			return path;
		}

		/// <summary>
		/// Any colon counts, not only one that follows a scheme.
		/// </summary>
		public static bool hjucn(this string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			return path.IndexOf(':') > -1;
		}

		public static string kljlk(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			return path.TrimStart('/');
		}

		public static string yiwwk(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			return path.TrimEnd('/');
		}

		public static Stream igfmf(this xtvnw uri)
		{
			return mckwc((string)uri);
		}

		public static Stream mckwc(this string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			return new MemoryStream(Encoding.UTF8.GetBytes(value));
		}

		/// <summary>
		/// Rewinds to the start and reads Length bytes, so the stream must be seekable and report
		/// Length. ReadExactly throws EndOfStreamException if fewer bytes arrive, and the position
		/// is left at the end.
		/// </summary>
		public static string lrckl(this Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (stream.Position != 0L)
			{
				stream.Position = 0L;
			}
			byte[] array = new byte[stream.Length];
			stream.ReadExactly(array, 0, array.Length);
			return Encoding.UTF8.GetString(array);
		}

		public static string jepsu(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			return path.Replace('\\', '/');
		}

		/// <summary>
		/// Unlike jepsu, backslashes are kept while cclrk is on.
		/// </summary>
		public static string wpmzd(this string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (cclrk)
			{
				return path;
			}
			return path.Replace('\\', '/');
		}

		/// <summary>
		/// Returns the extension with its dot, after trailing slashes are trimmed. "a/b.txt/" gives
		/// ".txt". "a.b/c" gives "" because a slash follows the dot, "file." also gives "", and
		/// ".bashrc" gives ".bashrc" because the dot at index 0 counts.
		/// </summary>
		public static string kioow(this string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return string.Empty;
			}
			string text = yiwwk(path);
			int num = text.LastIndexOf('.');
			if (num == -1)
			{
				return string.Empty;
			}
			if (EndsWithDot(text))
			{
				return string.Empty;
			}
			if (text.LastIndexOf('/') > num)
			{
				return string.Empty;
			}
			return text.Substring(num);
		}

		public static bool zucxh(this string path)
		{
			if (raeqf(path))
			{
				return path.EndsWith(kbnrk);
			}
			return false;
		}

		/// <summary>
		/// "a/b.tar.gz" gives "b.tar". Because qugno returns "" without a slash, "file.txt" alone
		/// gives "".
		/// </summary>
		public static string yfgre(this string path)
		{
			string text = qugno(path);
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			string text2 = kioow(path);
			if (string.IsNullOrEmpty(text2))
			{
				return text;
			}
			return text.Substring(0, text.Length - text2.Length);
		}

		private static bool IsLastIndex(string[] parts, int index)
		{
			return index == parts.Length - 1;
		}

		/// <summary>
		/// Lazy: the regex is built and keys are tested only when the result is enumerated.
		/// </summary>
		private static IEnumerable<T> WildcardMatch<T>(IEnumerable<T> collection, Func<T, string> selectKeyFunction, string pattern)
		{
			Regex regex = CreateWildcardRegex(pattern);
			foreach (T item in collection)
			{
				if (regex.IsMatch(selectKeyFunction(item)))
				{
					yield return item;
				}
			}
		}

		private static bool EndsWithDot(string value)
		{
			return System.Linq.Enumerable.Last(value) == '.';
		}

		private static bool EndsWithSlash(string value)
		{
			return value[value.Length - 1] == '/';
		}

		private static IEnumerable<string> WildcardMatch(IEnumerable<string> collection, string pattern)
		{
			Regex regex = CreateWildcardRegex(pattern);
			foreach (string item in collection)
			{
				if (regex.IsMatch(item))
				{
					yield return item;
				}
			}
		}

		private static IEnumerable<TItem> WildcardMatch<TItem>(IEnumerable<TItem> collection, string pattern, Func<TItem, string> propertySelector)
		{
			Regex regex = CreateWildcardRegex(pattern);
			foreach (TItem item in collection)
			{
				if (regex.IsMatch(propertySelector(item)))
				{
					yield return item;
				}
			}
		}

		/// <summary>
		/// Escapes the whole wildcard, then turns escaped '*' into ".*" and escaped '?' into ".{1}"
		/// and anchors both ends, so "*.txt" becomes "^.*\.txt$". No options are set, so the match
		/// is case-sensitive and '.' does not match a newline.
		/// </summary>
		private static Regex CreateWildcardRegex(string wildcard)
		{
			string text = Regex.Escape(wildcard);
			string pattern = "^" + text.Replace(escapedAsterisk, ".*").Replace(escapedQuestionMark, ".{1}") + "$";
			return new Regex(pattern);
		}

		private static string NormalizeResult(string value)
		{
			if (roihn.kdmfw(value))
			{
				return "";
			}
			// Returns "" when the kept part starts with a colon, so a result like ":x" is not
			// passed back.
			if (value[0].Equals(':'))
			{
				return "";
			}
			return value;
		}

		private static bool EndsWithSchemeSeparator(string path)
		{
			return path.EndsWith(roihn.ozcij("{0}{1}", ':', '/'));
		}

		private static Regex CreateRegex(string pattern)
		{
			return new Regex(pattern, RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.IgnoreCase);
		}
	}
}
