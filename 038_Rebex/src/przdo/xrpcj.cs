/*
 * Provides static helpers used across the library: argument checks that throw
 * ArgumentNullException, ArgumentException or exceptions built by khwxb.sirmd, conversion of
 * wildcard masks to Regex, joining and normalizing paths over a caller-chosen set of separators,
 * comparing nullable DateTime values at a chosen granularity, detecting the runtime and OS, and
 * one-shot timers. The static constructor builds the invalid-character and separator arrays once,
 * from the current platform's separator characters and the eypsd flag. The platform flags are
 * computed lazily, once each, and the mobile and desktop Mac checks consult cqzbk. zugvf resolves
 * a path against a base and passes the result to nvtwk for normalization. One-shot timers are held
 * in a shared, locked list from creation until they fire or are disposed.
 */
namespace przdo;

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using TimeComparisonGranularity = Rebex.TimeComparisonGranularity;
using System.Runtime.CompilerServices;
using System.Reflection;

internal static class xrpcj
{
	public const string qstms = "**********";

	/// <summary>
	/// Static field initializers such as cdghz and the Lazy fields run before this body. The body
	/// reads eypsd and the separator properties, so these arrays follow the platform the process
	/// starts on and do not change afterwards.
	/// </summary>
	static xrpcj()
	{
		char[] wildcardChars = new char[]
			{
				'*', '?',
			};

		mbdhb = wildcardChars;

		// The '|' character and the 32 control characters 0 to 31 are always included. The three
		// extra characters are added only when eypsd is true.
		var forbiddenNameCharsList = new List<char>();
		if (eypsd)
		{
			forbiddenNameCharsList.Add('"');
			forbiddenNameCharsList.Add('<');
			forbiddenNameCharsList.Add('>');
		}
		forbiddenNameCharsList.Add('|');
		for (int i = 0; i < 32; i++)
			forbiddenNameCharsList.Add(Convert.ToChar(i));

		// The path list starts as a copy of the name list, so every invalid name character is also
		// invalid in a path. It then adds '/' in every case, and more characters when eypsd is
		// true.
		var forbiddenPathCharsList = new List<char>(forbiddenNameCharsList);
		forbiddenPathCharsList.Add('/');
		if (eypsd)
		{
			forbiddenPathCharsList.Add('\\');

			// ':' is here, because it is in invalid MS-DOS device name, i.e.
			//   'C:'
			forbiddenPathCharsList.Add(':');

			forbiddenPathCharsList.Add('*');
			forbiddenPathCharsList.Add('?');
		}

		invalidNameChars = forbiddenNameCharsList.ToArray();
		invalidPathChars = forbiddenPathCharsList.ToArray();

		// When the two separators are the same character, only one copy is stored, so callers of
		// TrimEnd or IndexOfAny do not receive a duplicate.
		if (sxqts == gdoga)
			leuly = new char[] { sxqts };
		else
			leuly = new char[] { sxqts, gdoga };

		// bbpja is leuly plus the volume separator character.
		if (sxqts != gdoga)
			bbpja = new char[] { sxqts, gdoga, uyldu };
		else
			bbpja = new char[] { sxqts, uyldu };
	}

	#region Private data

	private static readonly char[] invalidNameChars;
	private static readonly char[] invalidPathChars;
	public static readonly char[] leuly;
	public static readonly char[] bbpja;
	public static readonly char[] cdghz = { '/', '\\' };
	public static readonly char[] mbdhb;

	/// <summary>
	/// The probed type, if present in the environment.
	/// </summary>
	private static Type probeType;

	/// <summary>
	/// Shows if we performed test of type existence, to avoid repeated attempts.
	/// </summary>
	private static bool probeTypeChecked;

	/// <summary>
	/// Each Lazy runs its detector only on first access. With the default Lazy mode, the detector
	/// runs once even when threads race to read it.
	/// </summary>
	private static readonly Lazy<bool> lazyIsLegacyRuntime = new Lazy<bool>(DetectLegacyRuntime);

	private static readonly Lazy<bool> lazyIsMobileLinux = new Lazy<bool>(DetectMobileLinux);

	private static readonly Lazy<bool> lazyIsMobileApple = new Lazy<bool>(DetectMobileApple);

	private static readonly Lazy<bool> lazyIsDesktopMac = new Lazy<bool>(DetectDesktopMac);

	/// <summary>
	/// Every OneShotTimer registers its Timer here and removes it when it fires or is disposed. The
	/// list keeps a strong reference to each pending timer, and all access to it goes through
	/// lock(activeTimers).
	/// </summary>
	private static readonly LinkedList<Timer> activeTimers = new LinkedList<Timer>();

	#endregion

	public static CultureInfo vpwdq { get { return CultureInfo.InvariantCulture; } }

	/// <summary>
	/// Shorthand for fnnxa with both matchStart and matchEnd set, so the mask must match the whole
	/// input.
	/// </summary>
	public static Regex tbdem(string mask, bool caseSensitive) { return fnnxa(mask, caseSensitive, true, true); }

	public static Regex fnnxa(string mask, bool caseSensitive, bool matchStart, bool matchEnd)
	{
		RegexOptions options = RegexOptions.None;
		if (!caseSensitive)
		{
			options = RegexOptions.IgnoreCase;
		}
		// Escaping first makes every character of the mask literal. The two replacements that
		// follow therefore work only on escaped text.
		mask = Regex.Escape(mask);
		mask = mask.Replace(bg.ck(22384), bg.ck(22391)).Replace(bg.ck(22394), bg.ck(22393));
		if (matchStart)
		{
			mask = bg.ck(22399) + mask;
		}
		if (matchEnd)
		{
			mask = mask + bg.ck(22397);
		}
		return new Regex(mask, options);
	}

	public static string lspjd(string path)
	{
		// Trims trailing directory and alternate separators. If nothing is left, the result is a
		// single directory separator: a path made only of separators collapses to that one
		// character, while "dir//" becomes "dir".
		path = path.TrimEnd(leuly);
		if (path.Length == 0)
		{
			path = sxqts.ToString();
		}
		return path;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void fyutw(object value, string paramName)
	{
		if (value == null)
		{
			throw new ArgumentNullException(paramName);
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void nmqcv(string value, string paramName)
	{
		switch (value)
		{
			case null:
				{
					throw new ArgumentNullException(paramName);
				}
			default:
				{
					// A string made only of whitespace is rejected just like an empty string,
					// because Trim reduces both to length 0.
					if (value.Trim().Length == 0)
					{
						throw new ArgumentException(bg.ck(22371), paramName);
					}
					break;
				}
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void zzmem(int port, string paramName)
	{
		// The valid range is 1 to 65535 inclusive, so port 0 is rejected.
		if (port < 1 || port > 65535)
		{
			throw khwxb.sirmd(paramName, port, bg.ck(22297));
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void uuula(ArraySegment<byte> segment, string paramName)
	{
		// Only the backing array is checked. Offset and count are not validated here.
		if (segment.Array == null)
		{
			throw new ArgumentException(paramName);
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void olpeo(byte[] buffer, int offset, int count)
	{
		amifz(buffer, bg.ck(22345), offset, bg.ck(22307), count, bg.ck(22314));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void amifz(byte[] buffer, string bufferName, int offset, string offsetName, int count, string countName)
	{
		switch (buffer)
		{
			case null:
				{
					throw new ArgumentNullException(bufferName);
				}
			default:
				{
					// An offset equal to buffer.Length is allowed, so an empty range at the end of
					// the buffer passes.
					if (offset < 0 || offset > buffer.Length)
					{
						throw khwxb.sirmd(offsetName, offset, bg.ck(22316));
					}
					else if (count < 0)
					{
						throw khwxb.sirmd(countName, count, bg.ck(22479));
					}
					// When offset + count overflows int, end becomes negative and the first test
					// catches it. For example, length 10, offset 8 and count 3 give end 11, which
					// is greater than 10, so it throws.
					int end = offset + count;
					if (end < 0 || end > buffer.Length)
					{
						throw khwxb.sirmd(countName, count, bg.ck(22498));
					}
					break;
				}
		}
	}

	public static Version bpiwb(Assembly assembly)
	{
		switch (assembly)
		{
			case null:
				{
					throw new ArgumentNullException(bg.ck(21587));
				}
			default:
				{ return assembly.GetName().Version; }
		}
	}

	public static Version imest(Type type)
	{
		if (type == null)
		{
			throw new ArgumentNullException(bg.ck(21592));
		}
		// The version is parsed out of the assembly-qualified name text. If the start marker is
		// missing, the method returns 0.0.
		var name = type.AssemblyQualifiedName;
		int start = name.IndexOf(bg.ck(21597));
		if (start < 0)
			return new Version(0, 0);
		start += 7;
		int end = name.IndexOf(bg.ck(21573), start);
		if (start < 0)
			return new Version(0, 0);
		return new Version(name.Substring(start, end - start).Trim());
	}

	public static Version vwbxq()
	{
		return imest(typeof(xrpcj));
	}

	public static string aeyzs()
	{
		Encoding encoding = qhzro.vwasz;
		CultureInfo culture = CultureInfo.CurrentCulture;
		// If the current culture or the encoding from qhzro.vwasz is null, the same fixed fallback
		// string takes its place.
		return roihn.ozcij(bg.ck(21579), culture != null ? culture.TwoLetterISOLanguageName : bg.ck(21616), encoding != null ? encoding.WebName : bg.ck(21616));
	}

	/// <summary>
	/// ngwcg always returns true, so this returns the same value as sbxka.
	/// </summary>
	internal static bool hiwag() { return sbxka && ngwcg; }

	/// <summary>
	/// Builds a single description string from a platform label, the process architecture and the
	/// framework. If RuntimeInformation throws PlatformNotSupportedException while the platform is
	/// being worked out, a shorter string with the pointer size and Environment.Version is returned
	/// instead.
	/// </summary>
	public static string ymwxu()
	{
		string platform;
		try
		{
			string osDescription = RuntimeInformation.OSDescription.Trim();
			string runtimeId = RuntimeInformation.RuntimeIdentifier;
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
			{
				platform = bg.ck(21624);
				osDescription = osDescription.Replace(bg.ck(21600), "");
				string prefix = bg.ck(21615);
				if (osDescription.StartsWith(prefix, StringComparison.Ordinal))
				{
					osDescription = bg.ck(21534) + osDescription.Substring(prefix.Length) + bg.ck(21554);
				}
			}
			else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
			{
				platform = bg.ck(21552);
				// On Linux and OSX, when the legacy runtime flag is set, a different platform
				// label replaces the first one.
				if (cqzbk)
				{
					platform = bg.ck(21562);
				}
			}
			else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
			{
				platform = bg.ck(21538);
				if (cqzbk)
				{
					platform = bg.ck(21540);
				}
			}
			else if (runtimeId.StartsWith(bg.ck(21544), StringComparison.Ordinal)) { platform = bg.ck(21540); }
			else if (runtimeId.StartsWith(bg.ck(21549), StringComparison.Ordinal))
			{
				platform = bg.ck(21562);
			}
			else if (osDescription.StartsWith(bg.ck(21722), StringComparison.Ordinal)) { platform = bg.ck(21540); }
			else if (osDescription.StartsWith(bg.ck(21698), StringComparison.Ordinal))
			{
				platform = bg.ck(21562);
			}
			else
			{
				platform = bg.ck(21701);
			}
			// If the OS description already contains the chosen label, the description alone is
			// used. Otherwise the label is followed by the description, wrapped in fixed text.
			if (osDescription.Contains(platform))
			{
				platform = osDescription;
			}
			else
			{
				platform = platform + bg.ck(21709) + osDescription + bg.ck(21554);
			}
		}
		catch (PlatformNotSupportedException)
		{/*nothrow*/
			var version = Environment.Version;
			// IntPtr.Size * 8 gives the pointer width in bits, which is 32 or 64.
			return roihn.vqpak(bg.ck(21744), IntPtr.Size * 8, version.Major, version.Minor, version.Build);
		}
		var processArchitecture = RuntimeInformation.ProcessArchitecture;
		string architecture;
		switch (processArchitecture)
		{
			case Architecture.X86: architecture = bg.ck(21655); break;
			case Architecture.X64: architecture = bg.ck(21662); break;
			case Architecture.Arm: architecture = bg.ck(21633); break;
			case Architecture.Arm64: architecture = bg.ck(21644); break;

			// An architecture not listed above is reported by its pointer width in bits.
			default: architecture = roihn.ihwnc(bg.ck(21691), IntPtr.Size * 8); break;
		}

		string framework = RuntimeInformation.FrameworkDescription.Trim();
		if (framework.StartsWith(bg.ck(21667), StringComparison.OrdinalIgnoreCase))
		{
			string dotNET = bg.ck(21678);
			// The framework is rewritten only when it starts with the inner prefix. The text after
			// that prefix is taken as the version, and the part before its first dot is taken as
			// the major version.
			if (framework.StartsWith(dotNET, StringComparison.OrdinalIgnoreCase))
			{
				string versionString = framework.Substring(dotNET.Length);
				int idx = versionString.IndexOf('.');
				string versionNumber = (idx < 0) ? versionString : versionString.Substring(0, idx);
				if (versionNumber == bg.ck(21849) || versionNumber == bg.ck(21827))
					framework = bg.ck(21881);
				else if (versionNumber == bg.ck(21829) || versionNumber == bg.ck(21835))
					framework = bg.ck(21867);
				else if (versionNumber == bg.ck(21837) || versionNumber == bg.ck(21879))
					framework = bg.ck(21781);
				else
					framework = null;

				// If the major version matched none of the pairs, the full version text is
				// compared instead. When that also fails, a fixed label is used.
				if (framework == null)
				{
					if (versionString == bg.ck(21767) || versionString == bg.ck(21772))
						framework = bg.ck(21867);
					else if (versionString == bg.ck(21813) || versionString == bg.ck(21794) || versionString == bg.ck(21803))
						framework = bg.ck(21781);
					else
						framework = bg.ck(21968);
				}
				if (versionString != null)
				{
					framework = framework + bg.ck(21709) + (versionString) + bg.ck(21554);
				}
			}
		}

		return roihn.dtqqj(bg.ck(21954), platform, architecture, framework);
	}

	public static void xstwn() { }

	public static string zzdai { get { return Environment.NewLine; } }

	public static char sxqts { get { return System.IO.Path.DirectorySeparatorChar; } }

	public static char gdoga { get { return System.IO.Path.AltDirectorySeparatorChar; } }

	public static char uyldu { get { return System.IO.Path.VolumeSeparatorChar; } }

	public static int mhqku
	{
		get
		{
			return Environment.CurrentManagedThreadId;
		}
	}

	public static char[] lorul()
	{
		// A clone is returned so callers cannot change the shared array that grgou relies on.
		return (char[])invalidNameChars.Clone();
	}

	public static char[] rftgs()
	{
		return (char[])invalidPathChars.Clone();
	}

	public static bool grgou(string name)
	{
		if (name == null)
		{
			throw new ArgumentNullException(bg.ck(22062));
		}
		// The name is checked against the path set, which includes every name character plus the
		// separators.
		return name.IndexOfAny(invalidPathChars) < 0;
	}

	public static string gxdnz(string path, string basePath, char[] separators) { return zugvf(path, basePath, separators, false, false); }

	public static string zugvf(string path, string basePath, char[] separators, bool resolveDots, bool keepTrailingSeparator)
	{
		if (path == null)
			throw new ArgumentNullException(bg.ck(22014));

		if (basePath == null)
			throw new ArgumentNullException(bg.ck(21987));
		if (basePath.Length == 0)
			throw new ArgumentException(bg.ck(21999), bg.ck(21987));

		if (separators == null)
			throw new ArgumentNullException(bg.ck(21889));
		if (separators.Length == 0)
			throw new ArgumentException(bg.ck(21900), bg.ck(21889));

		// An empty path returns basePath as given, without normalizing it.
		if (path.Length == 0)
			return basePath;

		// A path that starts with any separator is rooted, and basePath is ignored. Otherwise the
		// two are joined with separators[0]. For example, base "/home", path "x" and separators
		// {'/'} give "/home/x" before normalization.
		if (Array.IndexOf(separators, path[0]) >= 0)
			return nvtwk(path, separators, resolveDots, keepTrailingSeparator);
		else
			return nvtwk(basePath + separators[0] + path, separators, resolveDots, keepTrailingSeparator);
	}

	public static string nvtwk(string path, char[] separators, bool resolveDots, bool keepTrailingSeparator)
	{
		if (path == null)
			throw new ArgumentNullException(bg.ck(22014));
		if (path.Length == 0)
			throw new ArgumentException(bg.ck(21999), bg.ck(22014));

		if (separators == null)
			throw new ArgumentNullException(bg.ck(21889));
		if (separators.Length == 0)
			throw new ArgumentException(bg.ck(21900), bg.ck(21889));

		// All separators are accepted in the input, but only separators[0] is written to the
		// output.
		var separator = separators[0].ToString();
		var hasLeadingSeparator = Array.IndexOf(separators, path[0]) >= 0;
		var original = path.Length;
		// Trailing separators are removed before splitting. When keepTrailingSeparator is set and
		// some were removed, one is added back at the end. A path made only of separators returns
		// a single separator.
		path = path.TrimEnd(separators);
		if (path.Length == 0)
			return separator;
		var hadTrailingSeparator = keepTrailingSeparator && path.Length < original;

		var parent = 0;
		var parts = Rebex.Utils.LightListFactory.CreateLegacyLightList<string>(8);
		// Empty components come from repeated separators and are skipped, so "a//b" becomes "a/b".
		string[] components = path.Split(separators);
		for (int i = 0; i < components.Length; i++)
		{
			var component = components[i];
			if (component == "")
				continue;
			// When resolveDots is false, both special components are kept as they are. When it is
			// true, the first is dropped; the second removes the last kept part, or increases the
			// parent count when no part is left to remove.
			if (component == bg.ck(22393))
			{
				if (resolveDots)
					continue;
				parts.Add(components[i]);
				continue;
			}
			if (component == bg.ck(21927))
			{
				if (!resolveDots) { parts.Add(components[i]); continue; }
				if (parts.Count > 0) { parts.RemoveAt(parts.Count - 1); continue; }
				parent++;
				continue;
			}
			parts.Add(components[i]);
		}
		// Parent steps that go above the start are put back at the front only for relative paths.
		// For rooted paths they are dropped, so the result never goes above the root.
		if (!hasLeadingSeparator)
		{
			for (int i = 0; i < parent; i++)
			{
				parts.Insert(i, bg.ck(21927));
			}
		}
		if (parts.Count == 0)
		{
			if (hasLeadingSeparator)
			{
				// TryReleaseInnerSpan is called on every return path once parts has been filled.
				parts.TryReleaseInnerSpan();
				return separator;
			}
			// An empty relative result becomes the same single component that the loop skips when
			// resolveDots is true.
			path = bg.ck(22393);
		}
		else if (parts.Count == 1)
			path = parts[0];
		else
			path = string.Join(separator, parts.ToArray());
		parts.TryReleaseInnerSpan();

		if (hasLeadingSeparator)
			path = separator + path;

		if (hadTrailingSeparator)
			return path + separator;
		return path;
	}

	/// <summary>
	/// Compares two <see cref="Nullable{DateTime}"/> with the specified precision. Handles various
	/// <see cref="DateTime.Kind"/> by converting both values to universal time when their kinds differ.
	/// </summary>
	public static int? gqqkn(DateTime? first, DateTime? second, TimeComparisonGranularity precision)
	{
		if (first.HasValue)
		{
			DateTime left, right;
			if (second.HasValue)
			{
				left = first.Value;
				right = second.Value;

				// Both values are converted to UTC only when both kinds are specified and they
				// differ. If either kind is Unspecified, the raw values are compared as they are.
				if ((left.Kind != DateTimeKind.Unspecified) && (right.Kind != DateTimeKind.Unspecified))
					if (left.Kind != right.Kind)
					{
						left = left.ToUniversalTime();
						right = right.ToUniversalTime();
					}

				switch (precision)
				{
					case TimeComparisonGranularity.Seconds:
						left = new DateTime(left.Year, left.Month, left.Day, left.Hour, left.Minute, left.Second);
						right = new DateTime(right.Year, right.Month, right.Day, right.Hour, right.Minute, right.Second);
						break;
					case TimeComparisonGranularity.TwoSeconds:
						// Clearing the lowest bit rounds the seconds down to an even number, so 37
						// becomes 36. Values at 36 and 37 seconds within the same minute then
						// compare as equal. The new DateTime also drops the sub-second part and
						// sets the Kind to Unspecified on both sides.
						left = new DateTime(left.Year, left.Month, left.Day, left.Hour, left.Minute, left.Second & ~1);
						right = new DateTime(right.Year, right.Month, right.Day, right.Hour, right.Minute, right.Second & ~1);
						break;
					case TimeComparisonGranularity.Days:
						// disable time checking
						left = left.Date;
						right = right.Date;
						break;
					case TimeComparisonGranularity.None:
						break;
					default:
						// Any granularity not handled above throws instead of being compared.
						throw khwxb.sirmd(bg.ck(21930), precision, bg.ck(21078));
				}
				return left.CompareTo(right);
			}
		}
		return null;
	}

	/// <summary>
	/// eypsd is simply the negation of ozbut, and kamdl returns eypsd.
	/// </summary>
	public static bool eypsd => !ozbut;

	public static bool vyels
	{
		get
		{
			OperatingSystem os = Environment.OSVersion;
			switch (os.Platform)
			{
				case PlatformID.Win32NT:
					// Returns true for Win32NT version 6.2 or later, and false for every other
					// platform.
					if (os.Version.Major > 6) return true;
					if (os.Version.Major == 6 && os.Version.Minor >= 2) return true; // Windows 8 and Windows Server 2012
					return false; // older systems do not
			}

			return false;
		}
	}

	public static bool kdtze
	{
		get
		{
			OperatingSystem os = Environment.OSVersion;
			if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 0) return true; //windows Vista or Windows Server 2008
			return false;
		}
	}

	public static bool ngwcg => true;

	public static bool ozbut { get { return Environment.NewLine != bg.ck(21066); } }

	/// <summary>
	/// Returns the probed type if present in the environment (determined only once).
	/// </summary>
	private static Type GetProbeType()
	{
		if (probeTypeChecked)
			return probeType;

		// An exception from Type.GetType is treated as the type being absent. The flag is set
		// after the lookup, so later calls return the cached result, null included.
		try { probeType = Type.GetType(bg.ck(21065), false); }
		catch { probeType = null; }
		probeTypeChecked = true;

		return probeType;
	}

	/// <summary>
	/// Is the probed type present in the environment?
	/// </summary>
	public static bool zzkvt { get { return GetProbeType() != null; } }

	public static bool sbxka => lazyIsDesktopMac.Value;

	public static bool cqzbk => lazyIsLegacyRuntime.Value;

	public static bool tfnqe => lazyIsMobileLinux.Value;

	public static bool wmjue => lazyIsMobileApple.Value;

	/// <summary>
	/// True only when the probed type exists and the core library version is exactly 2.0.5.0.
	/// </summary>
	private static bool DetectLegacyRuntime() { return zzkvt && typeof(object).Assembly.GetName().Version == new Version(2, 0, 5, 0); }

	private static bool DetectMobileLinux()
	{
		try
		{
			// The runtime identifier prefix decides first. On Linux the result then follows the
			// legacy runtime flag; otherwise the OS description prefix decides. Any exception
			// gives false.
			if (RuntimeInformation.RuntimeIdentifier.StartsWith(bg.ck(21549), StringComparison.Ordinal)) { return true; }
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) { return cqzbk; }
			return RuntimeInformation.OSDescription.Trim().StartsWith(bg.ck(21698), StringComparison.Ordinal);
		}
		catch { return false; }
	}

	private static bool DetectMobileApple()
	{
		try
		{
			if (RuntimeInformation.RuntimeIdentifier.StartsWith(bg.ck(21544), StringComparison.Ordinal)) { return true; }
			if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) { return cqzbk; }
			return RuntimeInformation.OSDescription.Trim().StartsWith(bg.ck(21722), StringComparison.Ordinal);
		}
		catch { return false; }
	}

	private static bool DetectDesktopMac()
	{
		try
		{
			// True only on OSX when the legacy runtime flag is not set. Only
			// PlatformNotSupportedException is caught here.
			if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
			{
				return !cqzbk;
			}
		}
		catch (PlatformNotSupportedException) { }
		return false;
	}

	/// <summary>
	/// cnlvt always returns false.
	/// </summary>
	public static bool cnlvt { get { return false; } }

	public static bool kamdl => eypsd;

	public static int ltosl()
	{
		ThreadPool.GetMinThreads(out var workerThreads, out var completionPortThreads);
		var processorCount = Environment.ProcessorCount;

		// The smaller of the processor count and the minimum worker threads is divided by 3,
		// rounding up, and clamped to the range 1 to 8. For example, 8 gives (8+2)/3 = 3, 1 gives
		// 1, and 30 gives 32/3 = 10, which is clamped to 8.
		return Math.Max(1, Math.Min(8, (Math.Min(processorCount, workerThreads) + 2) / 3));
	}

	/// <summary>
	/// Starts a one-shot timer which runs a specified <paramref name="action" />
	/// once after <paramref name="intervalMs" /> milliseconds.<br /> Disposing the
	/// returned object cancels the pending run.
	/// </summary>
	public static IDisposable ojvsy(Action action, Action<Exception> immediateErrorHandler, int intervalMs)
	{
		// The TimeSpan constructor accepts milliseconds above 999, so 1500 becomes 1.5 seconds.
		var interval = new TimeSpan(0, 0, 0, 0, intervalMs);
		return pfljl(action, immediateErrorHandler, interval);
	}

	/// <summary>
	/// Starts a one-shot timer which runs a specified <paramref name="action" />
	/// once after <paramref name="interval" />.<br /> Disposing the returned object
	/// cancels the pending run.
	/// </summary>
	public static IDisposable pfljl(Action action, Action<Exception> immediateErrorHandler, TimeSpan interval)
	{
		// An exception thrown by the action goes to immediateErrorHandler. If the handler is null,
		// the exception is swallowed and never reaches the Timer thread.
		var timer = new OneShotTimer(state =>
		{
			try
			{
				action.Invoke();
			}
			catch (Exception e)
			{
				immediateErrorHandler?.Invoke(e);
			}
		});
		timer.Start(interval);
		return timer;
	}

	/// <summary>
	/// A one-shot <see cref="Timer" /> that is kept in <see cref="activeTimers" /> until it
	/// fires or is disposed.
	/// </summary>
	private class OneShotTimer : IDisposable
	{
		private readonly Timer timer;
		private LinkedListNode<Timer> node;
		private int disposed;

		public OneShotTimer(TimerCallback callback)
		{
			// A due time and period of -1 create the Timer stopped, so nothing fires before Start
			// is called.
			timer = new Timer(
				state =>
				{
					try
					{
						// The timer is taken out of the list before the callback runs. The finally
						// block disposes it even if the callback throws.
						Unregister();
						callback.Invoke(state);
					}
					finally
					{
						Dispose();
					}
				},
				null, -1, -1);

			// Registration happens only after the Timer exists, because the list stores the timer
			// field.
			Register();
		}

		private void Register()
		{
			lock (activeTimers)
			{
				node = activeTimers.AddLast(timer);
			}
		}

		private void Unregister()
		{
			// Interlocked.Exchange lets only one caller receive the node. A concurrent Unregister
			// or a repeated Dispose finds null and skips the removal.
			var current = Interlocked.Exchange(ref node, null);
			if (current != null)
				lock (activeTimers)
					activeTimers.Remove(current);
		}

		public void Start(TimeSpan dueTime) { timer.Change(dueTime, rlpyr.sdteh); }

		public void Dispose()
		{
			// Only the first Dispose does any work, which covers both the firing callback and the
			// caller disposing the timer.
			if (Interlocked.CompareExchange(ref disposed, 1, 0) != 0)
				return;

			try { Unregister(); }
			finally { timer.Dispose(); }
		}
	}

	/// <summary>
	/// Given a date and time, returns its representation in <see cref="DateTimeKind.Utc" />.<br />
	/// If the time is already represented in UTC, the time is unchanged; an unspecified time is
	/// taken as UTC and a local time is converted to UTC.
	/// </summary>
	public static DateTime knyod(DateTime time)
	{
		if (time.Kind == DateTimeKind.Utc)
			return time;
		// An Unspecified time keeps its ticks and is relabeled as UTC, with no conversion. Only a
		// Local time is shifted.
		if (time.Kind == DateTimeKind.Unspecified)
			return new DateTime(time.Ticks, DateTimeKind.Utc);
		return time.ToUniversalTime();
	}

	/// <summary>
	/// Swaps the two items.
	/// </summary>
	public static void qnnus<T>(ref T first, ref T second)
	{
		T t = first;
		first = second;
		second = t;
	}

	/// <summary>
	/// If the object is <see cref="IDisposable" />, call <see cref="IDisposable.Dispose" />.
	/// </summary>
	public static bool hsmni(object value)
	{
		if (value is IDisposable disposable)
		{
			disposable.Dispose();
			// Returns true only when the object implemented IDisposable and was disposed.
			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns tick (msec) value of the <see cref="Environment" /> class.
	/// </summary>
	internal static long mihkt { get { return Environment.TickCount64; } }

	public static bool wdxpj { get { return RuntimeFeature.IsDynamicCodeSupported; } }

}
