using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
#if NETCOREAPP || NETSTANDARD
using System.Runtime;
#endif

namespace tzguv
{
	internal static class ucicw
	{
		public const string ifygp = "**********";

		public static readonly char[] bspew;

		public static readonly char[] jtfpt;

		/// <summary>
		/// An array of characters that are not allowed in NTFS filenames.
		/// </summary>
		private static readonly char[] invalidFileNameChars;

		/// <summary>
		/// Characters that are not allowed in elements of
		/// paths passed to this class.
		/// </summary>
		private static readonly char[] invalidPathElementChars;

		public static readonly char[] iyqhb = { '/', '\\' };

		public static readonly char[] rwwkd = { '*', '?' };

		private static readonly Lazy<bool> windows10OrLater = new Lazy<bool>(IsWindows10OrLater);
		private static Type monoRuntimeType;
		private static bool monoRuntimeTypeResolved;
		private static readonly Lazy<bool> mobileProfile = new Lazy<bool>(DetectMobileProfile);
		private static readonly Lazy<bool> android = new Lazy<bool>(DetectAndroid);
		private static readonly Lazy<bool> ios = new Lazy<bool>(DetectIos);
		private static readonly Lazy<bool> macOS = new Lazy<bool>(DetectMacOS);

		private static readonly LinkedList<Timer> activeTimers = new LinkedList<Timer>();

		static ucicw()
		{
			var unsafeChars = new List<char>();

			if (iqzfg)
			{
				// Special Windows-only characters
				unsafeChars.Add('"');
				unsafeChars.Add('<');
				unsafeChars.Add('>');
			}

			// Characters not allowed even on Unix
			unsafeChars.Add('|');

			for (int i = 0; i < 32; i++)
			{
				unsafeChars.Add((char)i);
			}

			var unsafeChars2 = new List<char>(unsafeChars) { '/' }; // on Unix

			if (iqzfg)
			{
				// add separators on Windows
				unsafeChars2.Add('\\');
				unsafeChars2.Add(':');
				unsafeChars2.Add('*');
				unsafeChars2.Add('?');
			}

			invalidFileNameChars = unsafeChars.ToArray();
			invalidPathElementChars = unsafeChars2.ToArray();

			if (cpqkh == erhbz)
			{
				bspew = new[] { cpqkh };
				jtfpt = new[] { cpqkh, jqmej };
				return;
			}

			bspew = new[] { cpqkh, erhbz };
			jtfpt = new[] { cpqkh, erhbz, jqmej };
		}

		public static Regex lgqyq(string p0, bool p1)
		{
			return rivcg(p0, p1, true, true);
		}

		public static Regex rivcg(string p0, bool p1, bool p2, bool p3)
		{
			var op = p1 ? RegexOptions.None : RegexOptions.IgnoreCase;
			p0 = Regex.Escape(p0);
			p0 = p0.Replace(@"\*", ".*").Replace(@"\?", ".");
			if (p2)
			{
				p0 = "^" + p0;
			}
			if (p3)
			{
				p0 += "$";
			}
			return new Regex(p0, op);
		}

		public static string mfbbf(string p0)
		{
			p0 = p0.TrimEnd(bspew);
			if (p0.Length == 0)
			{
				p0 = cpqkh.ToString();
			}
			return p0;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void srumd(object value, string parameterName)
		{
			if (value == null)
			{
				throw new ArgumentNullException(parameterName);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void uvxwn(string p0, string parameterName)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(parameterName);
			}
			if (p0.Trim().Length == 0)
			{
				throw new ArgumentException("Hostname cannot be empty.", parameterName);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void wsgde(int p0, string parameterName)
		{
			if (p0 < 1 || p0 > 65535)
			{
				throw xhpqs.uigoj(parameterName, p0, "Port is out of range of valid values.");
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void lshxw(ArraySegment<byte> p0, string parameterName)
		{
			if (p0.Array == null)
			{
				// not nullable
				throw new ArgumentException(parameterName);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void abtds(byte[] p0, int p1, int p2)
		{
			iuhjz(p0, "buffer", p1, "offset", p2, "count");
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void iuhjz(byte[] p0, string p1, int p2, string p3, int p4, string p5)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(p1);
			}
			if (p2 < 0 || p2 > p0.Length)
			{
				throw xhpqs.uigoj(p3, p2, "Buffer offset is out of range.");
			}
			if (p4 < 0)
			{
				throw xhpqs.uigoj(p5, p4, "Count is negative.");
			}
			int num = p2 + p4;
			if (num < 0 || num > p0.Length)
			{
				throw xhpqs.uigoj(
					p5,
					p4,
					"Count is greater than the number of elements from index to the end of the array.");
			}
		}

		public static string kkzsh()
		{
			var p = worke.ppxgw;
			var culture = CultureInfo.CurrentCulture;
			return ilden.pwzla(
				"{0}; {1}",
				culture != null ? culture.TwoLetterISOLanguageName : "unknown",
				p != null ? p.WebName : "unknown");
		}

		internal static bool pqyae()
		{
			return bugyi && dwhav;
		}

		public static string ulqkg()
		{
			string os;
			string description;
			try
			{
				description = RuntimeInformation.OSDescription.Trim();
				string runtimeId = RuntimeInformation.RuntimeIdentifier;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					os = "Windows";
					description = description.Replace("Microsoft ", "");
					const string windows11Prefix = "Windows 10.0.2";
					if (description.StartsWith(windows11Prefix, StringComparison.Ordinal))
					{
						description = "Windows 11 (Build 2" + description.Substring(windows11Prefix.Length) + ")";
					}
				}
				else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
				{
					os = gquab ? "Android" : "Linux";
				}
				else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
				{
					os = gquab ? "iOS" : "macOS";
				}
				else if (runtimeId.StartsWith("ios-", StringComparison.Ordinal))
				{
					os = "iOS";
				}
				else if (runtimeId.StartsWith("android-", StringComparison.Ordinal))
				{
					os = "Android";
				}
				else if (description.StartsWith("Darwin ", StringComparison.Ordinal))
				{
					os = "iOS";
				}
				else if (description.StartsWith("Linux ", StringComparison.Ordinal))
				{
					os = "Android";
				}
				else
				{
					os = "Unknown";
				}

				os = description.Contains(os) ? description : os + " (" + description + ")";
			}
			catch (PlatformNotSupportedException)
			{
				var version = Environment.Version;
				return ilden.kvqwz(
					"Platform: .NET {1}.{2}.{3} {0}-bit",
					new object[] { IntPtr.Size * 8, version.Major, version.Minor, version.Build });
			}

			string bitness;
			switch (RuntimeInformation.ProcessArchitecture)
			{
				case Architecture.X86:
					bitness = "32-bit";
					break;
				case Architecture.X64:
					bitness = "64-bit";
					break;
				case Architecture.Arm:
					bitness = "32-bit ARM";
					break;
				case Architecture.Arm64:
					bitness = "64-bit ARM";
					break;
				default:
					bitness = ilden.mviln("{0}-bit", IntPtr.Size * 8);
					break;
			}

			string framework = RuntimeInformation.FrameworkDescription.Trim();
			if (framework.StartsWith(".NET Core ", StringComparison.OrdinalIgnoreCase))
			{
				const string legacyPrefix = ".NET Core 4.6.";
				if (framework.StartsWith(legacyPrefix, StringComparison.OrdinalIgnoreCase))
				{
					string build = framework.Substring(legacyPrefix.Length);
					int dot = build.IndexOf('.');
					string buildMajor = dot < 0 ? build : build.Substring(0, dot);
					switch (buildMajor)
					{
						case "00001":
						case "25519":
							framework = ".NET Core 2.0";
							break;
						case "0":
						case "26919":
							framework = ".NET Core 2.1";
							break;
						case "27207":
						case "27414":
							framework = ".NET Core 2.2";
							break;
						default:
							framework = null;
							break;
					}

					if (framework == null)
					{
						switch (build)
						{
							case "28008.01":
							case "27514.02":
								framework = ".NET Core 2.1";
								break;
							case "27414.05":
							case "28008.02":
							case "28207.03":
								framework = ".NET Core 2.2";
								break;
							default:
								framework = ".NET Core 2.x";
								break;
						}
					}

					if (build != null)
					{
						framework = framework + " (" + build + ")";
					}
				}
			}

			return ilden.eekxi("Platform: {0} {1}; CLR: {2}", os, bitness, framework);
		}

		public static void rkbfo()
		{
		}

		public static string varhx => Environment.NewLine;

		public static char cpqkh => Path.DirectorySeparatorChar;

		public static char erhbz => Path.AltDirectorySeparatorChar;

		public static char jqmej => Path.VolumeSeparatorChar;

		public static int eozez => Environment.CurrentManagedThreadId;

		public static char[] weoqv() => (char[])invalidFileNameChars.Clone();

		public static char[] kjrwd() => (char[])invalidPathElementChars.Clone();

		public static bool svroo(string p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("value");
			}
			return p0.IndexOfAny(invalidPathElementChars) < 0;
		}

		public static string unwvv(
			string p0,
			string p1,
			char[] p2)
		{
			return hfnsd(p0, p1, p2, p3: false, p4: false);
		}

		public static string hfnsd(
			string p0,
			string p1,
			char[] p2,
			bool p3,
			bool p4)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("path");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("currentPath");
			}
			if (p1.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "currentPath");
			}
			if (p2 == null)
			{
				throw new ArgumentNullException("separators");
			}
			if (p2.Length == 0)
			{
				throw new ArgumentException("Array cannot be empty.", "separators");
			}
			if (p0.Length == 0)
			{
				return p1;
			}
			if (Array.IndexOf(p2, p0[0]) >= 0)
			{
				// p0 is absolute path -> ignore currentDirectory
				return mwlzf(p0, p2, p3, p4);
			}
			return mwlzf(p1 + p2[0] + p0, p2, p3, p4);
		}

		public static string mwlzf(string p0, char[] p1, bool p2, bool p3)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("path");
			}
			if (p0.Length == 0)
			{
				throw new ArgumentException("Path cannot be empty.", "path");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("separators");
			}
			if (p1.Length == 0)
			{
				throw new ArgumentException("Array cannot be empty.", "separators");
			}

			string separator = p1[0].ToString();
			bool isAbsolute = Array.IndexOf(p1, p0[0]) >= 0;
			int length = p0.Length;
			p0 = p0.TrimEnd(p1);
			if (p0.Length == 0)
			{
				return separator;
			}

			bool keepTrailing = p3 && p0.Length < length;

			int leadingParents = 0;
			var parts = mxmef.paczx<string>(8);
			string[] segments = p0.Split(p1);
			for (int i = 0; i < segments.Length; i++)
			{
				switch (segments[i])
				{
					case "":
						continue;
					case ".":
						if (p2)
						{
							continue;
						}
						parts.yrhbs(segments[i]);
						continue;
					case "..":
						if (!p2)
						{
							parts.yrhbs(segments[i]);
							continue;
						}
						if (parts.efphu > 0)
						{
							parts.gomcw(parts.efphu - 1);
						}
						else
						{
							leadingParents++;
						}
						continue;
				}
				parts.yrhbs(segments[i]);
			}
			if (!isAbsolute)
			{
				for (int i = 0; i < leadingParents; i++)
				{
					parts.afcuo(i, "..");
				}
			}
			if (parts.efphu == 0)
			{
				if (isAbsolute)
				{
					parts.sxoxq();
					return separator;
				}
				p0 = ".";
			}
			else if (parts.efphu == 1)
			{
				p0 = parts[0];
			}
			else
			{
				p0 = string.Join(separator, parts.wylae());
			}
			parts.sxoxq();
			if (isAbsolute)
			{
				p0 = separator + p0;
			}
			if (keepTrailing)
			{
				return p0 + separator;
			}
			return p0;
		}

		/// <summary>
		/// Returns -1 if p0 (currently) is deemed to be older
		/// than p1 (more current). +1 vice-versa, 0 if the same.
		/// </summary>
		/// <param name="p0">The first DateTime to compare.</param>
		/// <param name="p1">The second DateTime to compare.</param>
		/// <param name="p2">The precision of the comparison.</param>
		public static int? lcmoh(
			DateTime? p0,
			DateTime? p1,
			abcgd p2)
		{
			if (p0 == null || p1 == null)
			{
				return null;
			}
			DateTime left = p0.Value;
			DateTime right = p1.Value;
			if (left.Kind != DateTimeKind.Unspecified && right.Kind != DateTimeKind.Unspecified &&
				left.Kind != right.Kind)
			{
				left = left.ToUniversalTime();
				right = right.ToUniversalTime();
			}
			switch (p2)
			{
				case abcgd.cupiz:
					left =
						new DateTime(
							left.Year,
							left.Month,
							left.Day,
							left.Hour,
							left.Minute,
							left.Second);
					right =
						new DateTime(
							right.Year,
							right.Month,
							right.Day,
							right.Hour,
							right.Minute,
							right.Second);
					goto case abcgd.pfsiv;
				case abcgd.geken:
					left =
						new DateTime(
							left.Year,
							left.Month,
							left.Day,
							left.Hour,
							left.Minute,
							left.Second & ~1);
					right =
						new DateTime(
							right.Year,
							right.Month,
							right.Day,
							right.Hour,
							right.Minute,
							right.Second & ~1);
					goto case abcgd.pfsiv;
				case abcgd.nxyxf:
					left = left.Date;
					right = right.Date;
					goto case abcgd.pfsiv;
				default:
					throw xhpqs.uigoj(
						"granularity",
						p2,
						"Invalid enum value.");

				case abcgd.pfsiv:
					return left.CompareTo(right);
			}
		}

		public static bool iqzfg => !phozm;

		public static bool ngnkx
		{
			get
			{
				var os = Environment.OSVersion;
				return os.Platform == PlatformID.Win32NT &&
					(os.Version.Major > 6 ||
					(os.Version.Major == 6 && os.Version.Minor.CompareTo(2) >= 0));
			}
		}

		private static bool IsWindows10OrLater()
		{
			var os = Environment.OSVersion;
			return os.Platform == PlatformID.Win32NT && os.Version.Major.CompareTo(10) >= 0;
		}

		public static bool xjuxs => windows10OrLater.Value;

		public static bool kmubg
		{
			get
			{
				var os = Environment.OSVersion;
				return os.Platform == PlatformID.Win32NT &&
					os.Version.Major == 6 &&
					os.Version.Minor == 0;
			}
		}

		public static bool dwhav => true;

		public static bool phozm => Environment.NewLine != "\r\n";

		private static Type GetMonoRuntimeType()
		{
			Type result;
			if (!monoRuntimeTypeResolved)
			{
				try
				{
					result = Type.GetType("Mono.Runtime", throwOnError: false);
				}
				catch
				{
					result = null;
				}
				monoRuntimeType = result;
				monoRuntimeTypeResolved = true;
			}
			else
			{
				result = monoRuntimeType;
			}
			return result;
		}

		public static bool vqrbc => GetMonoRuntimeType() != null;

		public static bool bugyi => macOS.Value;

		public static bool gquab => mobileProfile.Value;

		public static bool rdqlq => android.Value;

		public static bool cfgxt => ios.Value;

		private static bool DetectMobileProfile()
		{
			return vqrbc && typeof(object).Assembly.GetName().Version == new Version(2, 0, 5, 0);
		}

		private static bool DetectMacOS()
		{
			try
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
				{
					return !gquab;
				}
			}
			catch (PlatformNotSupportedException)
			{
			}
			return false;
		}

		private static bool DetectAndroid()
		{
			try
			{
				if (RuntimeInformation.RuntimeIdentifier.StartsWith("android-", StringComparison.Ordinal))
				{
					return true;
				}
				return RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ?
					ucicw.gquab :
					RuntimeInformation.OSDescription.Trim().StartsWith("Linux ", StringComparison.Ordinal);
			}
			catch
			{
				return false;
			}
		}

		private static bool DetectIos()
		{
			try
			{
				if (RuntimeInformation.RuntimeIdentifier.StartsWith("ios-", StringComparison.Ordinal))
				{
					return true;
				}
				return RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ?
					ucicw.gquab :
					RuntimeInformation.OSDescription.Trim().StartsWith("Darwin ", StringComparison.Ordinal);
			}
			catch
			{
				return false;
			}
		}

		public static bool sckkw => false;

		public static bool ppgho => ucicw.iqzfg;

		public static int ktcyj()
		{
			ThreadPool.GetMinThreads(out var minWorkers, out _);
			var count = Math.Min(Environment.ProcessorCount, minWorkers);
			return Math.Max(1, Math.Min(8, (count + 2) / 3));
		}

		public static IDisposable arxxw(
			Action p0,
			Action<Exception> p1,
			int p2)
		{
			var dueTime = new TimeSpan(0, 0, 0, 0, p2);
			return rsjcz(p0, p1, dueTime);
		}

		public static IDisposable rsjcz(
			Action p0,
			Action<Exception> p1,
			TimeSpan p2)
		{
			var timer = new OneShotTimer(state =>
			{
				try
				{
					p0();
				}
				catch (Exception ex)
				{
					p1?.Invoke(ex);
				}
			});
			timer.jtrjm(p2);
			return timer;
		}

		public static DateTime ycrmq(DateTime p0)
		{
			if (p0.Kind == DateTimeKind.Utc)
			{
				return p0;
			}
			if (p0.Kind == DateTimeKind.Unspecified)
			{
				return new DateTime(p0.Ticks, DateTimeKind.Utc);
			}
			return p0.ToUniversalTime();
		}

		public static void erlgc<T>(ref T p0, ref T p1)
		{
			T temp = p0;
			p0 = p1;
			p1 = temp;
		}

		public static bool xupvn(object p0)
		{
			if (p0 is IDisposable disposable)
			{
				disposable.Dispose();
				return true;
			}
			return false;
		}

		private class OneShotTimer : IDisposable
		{
			private readonly Timer timer;
			private LinkedListNode<Timer> node;
			private int disposed;

			public OneShotTimer(TimerCallback p0)
			{
				timer = new Timer(state =>
				{
					try
					{
						Unregister();
						p0(state);
					}
					finally
					{
						Dispose();
					}
				}, null, Timeout.Infinite, Timeout.Infinite);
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
				var linkedListNode = Interlocked.Exchange(ref node, null);
				if (linkedListNode != null)
				{
					lock (activeTimers)
					{
						activeTimers.Remove(linkedListNode);
					}
				}
			}

			public void jtrjm(TimeSpan p0)
			{
				timer.Change(p0, ychxe.wlurn);
			}

			public void Dispose()
			{
				if (Interlocked.CompareExchange(ref disposed, 1, 0) != 0)
				{
					return;
				}
				try
				{
					Unregister();
				}
				finally
				{
					timer.Dispose();
				}
			}
		}

		internal static long zbuwy => Environment.TickCount64;

		public static bool xkpcl => RuntimeFeature.IsDynamicCodeSupported;
	}
}
