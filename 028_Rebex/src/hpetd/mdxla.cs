/*
 * Helpers for an FTP server session, grouped as extension methods. One set maps FtpState values to
 * a coarser pobje state and turns two enums into short text. Another set walks InnerException
 * chains to find timeout or cancellation causes and tests whether a Task finished that way. The
 * logging wrappers fix a level and category and swallow any exception, so logging cannot break the
 * caller. avbcs writes per-item "name=value;" fact lines, and fwvsl converts fact lists to and
 * from text through two dictionaries that must stay each other's inverse.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using ItemType = Rebex.IO.ItemType;

namespace hpetd
{
	/// <summary>
	/// Extension methods
	/// </summary>
	internal static class mdxla
	{
		/// <summary>
		/// Several states collapse into one value: Initializing and Starting, EndingSession and
		/// Closing, and Running with WaitingForRNTO. Any state not listed throws through
		/// usoyt.hncrz with the state value.
		/// </summary>
		public static pobje rsfcz(this ryigc session)
		{
			switch (session.Value)
			{
				case Rebex.Net.Servers.Ftp.FtpState.Initializing:
				case Rebex.Net.Servers.Ftp.FtpState.Starting:
					return pobje.paltg;
				case Rebex.Net.Servers.Ftp.FtpState.Running:
					return pobje.npofs;
				case Rebex.Net.Servers.Ftp.FtpState.EndingSession:
				case Rebex.Net.Servers.Ftp.FtpState.Closing:
					return pobje.hgprs;
				case Rebex.Net.Servers.Ftp.FtpState.Closed:
					return pobje.eemfe;
				case Rebex.Net.Servers.Ftp.FtpState.NegotiatingTls:
					return pobje.rjcjy;
				case Rebex.Net.Servers.Ftp.FtpState.WaitingForPassword:
					return pobje.gorzy;
				case Rebex.Net.Servers.Ftp.FtpState.WaitingForRNTO:
					return pobje.npofs;
				default:
					throw usoyt.hncrz("Illegal state of FTP session.", session.Value, "08321");
			}
		}
		/// <summary>
		/// Unknown values do not throw; they are passed with the "unk:" prefix and their numeric
		/// value to pqwai.vivhj.
		/// </summary>
		public static string skqpc(this wbbxz value)
		{
			switch (value)
			{
				case wbbxz.gvvli: return "spl";
				case wbbxz.olhnb: return "tpl";
				case wbbxz.jvfdm: return "ssl";
				case wbbxz.vaeyi: return "tls";
				default: return pqwai.vivhj("unk:", (int)value);
			}
		}
		public static string qqkiq(this smalc value)
		{
			switch (value)
			{
				case smalc.hexsp: return "public";
				case smalc.nooce: return "background";
				case smalc.ncoyn: return "confidential";
				default: return pqwai.vivhj("unk:", (int)value);
			}
		}
		public static string naeoy(this Exception @this)
		{
			// Chained messages can contain detailed information that we want to log, except for duplicates.
			var sb = new StringBuilder();
			// Duplicates are detected by Message text alone with ordinal comparison, so an inner
			// exception of a different type with the same message is left out.
			var added = new HashSet<string>(StringComparer.Ordinal);
			for (var current = @this; current != null; current = current.InnerException)
			{
				if (added.Contains(current.Message))
					continue;
				if (0 < sb.Length)
					sb.Append(" <-- ");
				sb.Append(current.GetType().FullName);
				sb.Append(": ");
				sb.Append(current.Message);
				added.Add(current.Message);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Checks the exception itself first, then each InnerException in turn with ykvzo; a null
		/// input returns false.
		/// </summary>
		public static bool xbigo(this Exception? error)
		{
			while (error != null)
			{
				if (ykvzo(error))
					return true;
				error = error.InnerException;
			}
			return false;
		}
		public static bool lcnab(this Exception? error)
		{
			while (error != null)
			{
				if (aviay(error))
					return true;
				error = error.InnerException;
			}
			return false;
		}
		/// <summary>
		/// Three forms count as a timeout: TimeoutException, a ktuda whose uxdmg.crexi is
		/// cujjt.Timeout, and a SocketException with SocketError.TimedOut.
		/// </summary>
		public static bool ykvzo(this Exception? @this)
		{
			if (@this is TimeoutException)
				return true;
			if (@this is ktuda ioError && ((uxdmg)ioError).crexi == cujjt.Timeout)
				return true;
			if ((@this as System.Net.Sockets.SocketException)?.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
				return true;
			return false;
		}
		public static bool aviay(this Exception? @this)
		{
			// TaskCanceledException derives from OperationCanceledException, so the second test
			// alone covers both.
			return @this is TaskCanceledException || @this is OperationCanceledException;
		}
		/// <summary>
		/// Returns false for null and for any exception that is not an FtpSessionException.
		/// </summary>
		public static bool xhkue(this Exception? error)
		{
			return (error as Rebex.Net.Servers.Ftp.FtpSessionException)?.Handled ?? false;
		}

		/// <summary>
		/// Strips AggregateException layers that hold exactly one inner exception and stops at
		/// anything else. For example, Aggregate(Aggregate(IOException)) yields the IOException,
		/// while an aggregate with two inners is returned as is. Null input returns null.
		/// </summary>
		public static Exception? ifebr(this Exception? error)
		{
			while (error != null && error.InnerException != null)
			{
				if (error is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
					error = aggregate.InnerException;
				else
					return error;
			}
			return error;
		}
		/// <summary>
		/// Returns the nearest match, starting with the exception itself and moving outer to inner,
		/// or null when nothing in the chain matches.
		/// </summary>
		public static TException? jjotk<TException>(this Exception? error)
		where TException : Exception
		{
			while (error != null)
			{
				switch (error)
				{
					case TException found:
						return found;
				}
				error = error.InnerException;
			}
			return default;
		}
		public static string zqexu(this string text)
		{
			return text.Replace(nuhrb.qtqsp, dhrig.pfzej);
		}

		/// <summary>
		/// Runs zqexu first, so the second replacement also sees text produced by the first.
		/// </summary>
		public static string ddawf(this string text)
			=> text.zqexu().Replace(nuhrb.grbpp, dhrig.kaijg);
		public static string vsfck(this xsuym item, DateTime time, nkdrv format)
			=> wkkju.vkynt(item, time, false, format, 1);

		public static string shyhu(this xsuym item, fiqxx[] facts)
			=> avbcs(item, facts, true);

		public static string xclgi(this xsuym item, fiqxx[] facts)
			=> avbcs(item, facts, false);

		/// <summary>
		/// Appends one "name;" group per fact, in the order of the array, then a space and the item
		/// name escaped by zqexu. Facts without a case in the switch add nothing.
		/// </summary>
		private static string avbcs(xsuym item, fiqxx[] facts, bool single)
		{
			var sb = single ? new StringBuilder() : new StringBuilder();
			for (var i = 0; i < facts.Length; ++i)
			{
				// The name is looked up before the switch, so a fact missing from fwvsl's map
				// throws NotSupportedException here.
				var name = fwvsl.qfbtm(facts[i]);
				var fact = facts[i];
				switch (fact)
				{
					case fiqxx.uloow:
						sb.Append(name).Append('=');
						// Items that are neither file nor directory still get the name and '=' but
						// an empty value.
						switch (item.qgnhr)
						{
							case ItemType.File: sb.Append("file"); break;
							case ItemType.Directory: sb.Append("dir"); break;
							default: sb.Append(""); break;
						}
						sb.Append(';');
						break;
					// Both time facts are converted to UTC before formatting.
					case fiqxx.fdbqw: ejxdy.lkjdj(sb, nuhrb.mxexn, name, item.iilrc.ToUniversalTime()); break;
					case fiqxx.msnyj: ejxdy.lkjdj(sb, nuhrb.mxexn, name, item.bxqmq.ToUniversalTime()); break;
					case fiqxx.nfate: // Directory is not unix-like thing with a size.
						if (item.qgnhr == ItemType.Directory)
							break;
						ejxdy.lkjdj(sb, nuhrb.ykiap, name, item.otnau);
						break;
					case fiqxx.vulgy: ejxdy.lkjdj(sb, nuhrb.imybd, name, (int)item.ehuds); break;
				}
			}
			sb.Append(' ');
			sb.Append(item.wwrui.zqexu());
			return sb.ToString();
		}
		/// <summary>
		/// True only when the task ran to completion: it is complete and neither faulted nor
		/// canceled.
		/// </summary>
		public static bool vdbit(this Task task)
		{
			if (task == null)
				throw new ArgumentNullException(svepf.xdbdw.otnau);
			if (!task.IsCompleted) // Not complete (yet).
				return false;
			if (task.IsFaulted)
				return false;
			if (task.IsCanceled)
				return false;
			return true;
		}
		/// <summary>
		/// A task that is still running returns false. A faulted task counts as canceled when its
		/// AggregateException chain contains a cancellation exception.
		/// </summary>
		public static bool grtcm(this Task task)
		{
			if (task == null)
				throw new ArgumentNullException(svepf.xdbdw.otnau);
			if (task.IsCanceled)
				return true;
			if (task.IsFaulted)
				return task.Exception.lcnab();
			return false;
		}
		/// <summary>
		/// True only for a faulted task whose exception chain contains a timeout as tested by
		/// ykvzo.
		/// </summary>
		public static bool uudgs(this Task task)
		{
			if (task == null)
				throw new ArgumentNullException(svepf.xdbdw.otnau);
			if (!task.IsFaulted)
				return false;
			return task.Exception.xbigo();
		}

		/// <summary>
		/// Each wrapper below fixes a level and, unless one is passed in, the category
		/// svepf.twxgm.kaijg. Plain messages go through eruzg.lfrfi, and formatted ones through
		/// bhxzs, ojstl or jryrf.
		/// </summary>
		public static void hufya(this gjdcw pLog, string message)
		{
			try { ((eruzg)pLog).lfrfi(qfhoo.error, svepf.twxgm.kaijg, message); } catch (Exception) { }
		}

		public static void nmnic(this gjdcw pLog, string format, object arg)
		{
			try { pLog.bhxzs(qfhoo.error, svepf.twxgm.kaijg, format, arg); } catch (Exception) { }
		}

		public static void ovmfj(this gjdcw pLog, string message, ydalt<byte> data)
		{
			try { pLog.jryrf(qfhoo.error, svepf.twxgm.kaijg, message, data); } catch (Exception) { }
		}

		public static void kjtms(this gjdcw pLog, string message)
		{
			try { ((eruzg)pLog).lfrfi(qfhoo.info, svepf.twxgm.kaijg, message); } catch (Exception) { }
		}

		public static void wowyh(this gjdcw pLog, string format, object arg)
		{
			try { pLog.bhxzs(qfhoo.info, svepf.twxgm.kaijg, format, arg); } catch (Exception) { }
		}

		public static void gkvvn(this gjdcw pLog, string format, object arg0, object arg1)
		{
			try { pLog.ojstl(qfhoo.info, svepf.twxgm.kaijg, format, arg0, arg1); } catch (Exception) { }
		}

		public static void zzqft(this gjdcw pLog, string type, string message)
		{
			try { ((eruzg)pLog).lfrfi(qfhoo.info, type, message); } catch (Exception) { }
		}

		public static void hyeuv(this gjdcw pLog, string type, string format, object arg)
		{
			try { pLog.bhxzs(qfhoo.info, type, format, arg); } catch (Exception) { }
		}

		public static void aqgal(this gjdcw pLog, string message)
		{
			try { ((eruzg)pLog).lfrfi(qfhoo.debug, svepf.twxgm.kaijg, message); } catch (Exception) { }
		}

		public static void hzugi(this gjdcw pLog, string format, object arg)
		{
			try { pLog.bhxzs(qfhoo.debug, svepf.twxgm.kaijg, format, arg); } catch (Exception) { }
		}

		public static void iakyn(this gjdcw pLog, string format, object arg0, object arg1)
		{
			try { pLog.ojstl(qfhoo.debug, svepf.twxgm.kaijg, format, arg0, arg1); } catch (Exception) { }
		}

		public static void aqrkn(this gjdcw pLog, string message)
		{
			try { ((eruzg)pLog).lfrfi(qfhoo.trace, svepf.twxgm.kaijg, message); } catch (Exception) { }
		}

		public static void maxxf(this gjdcw pLog, string format, object arg)
		{
			try { pLog.bhxzs(qfhoo.trace, svepf.twxgm.kaijg, format, arg); } catch (Exception) { }
		}

		public static void sunnw(this gjdcw pLog, qfhoo level, string message)
		{
			try { ((eruzg)pLog).lfrfi(level, svepf.twxgm.kaijg, message); } catch (Exception) { }
		}

		public static void ppzdt(this gjdcw pLog, qfhoo level, string format, object arg)
		{
			try { pLog.bhxzs(level, svepf.twxgm.kaijg, format, arg); } catch (Exception) { }
		}

		/// <summary>
		/// Nothing is written unless jkpgn allows the requested level. The full ToString of the
		/// unwrapped exception is used when levelTest is false or the error level is enabled.
		/// Otherwise the shorter naeoy message chain is used, and the detail is passed as the
		/// format argument.
		/// </summary>
		public static void jkaaz(this gjdcw pLog, qfhoo level, string format, Exception error, bool levelTest = true)
		{
			try
			{
				if (pLog.jkpgn(level))
				{
					var detail = !levelTest || pLog.jkpgn(qfhoo.error) ? ifebr(error).ToString() : ifebr(error).naeoy();
					pLog.bhxzs(level, svepf.twxgm.kaijg, format, detail);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The returned logger writes through pLog but labels every entry with scopeName.
		/// </summary>
		public static gjdcw bkvek(this gjdcw pLog, string scopeName, int levelShift = 0)
		{
			return new hjkad(pLog, scopeName, levelShift);
		}

		/// <summary>
		/// Forwards every write to the wrapped logger, replacing the caller's type argument with
		/// scopeName and adjusting the level through shiftLevel. inner and innerWriter are the same
		/// object seen through two interfaces. The minimum-level property can be read but setting
		/// it throws.
		/// </summary>
		private class hjkad : gjdcw
		{
			private readonly lwioo inner;
			private readonly eruzg innerWriter;
			private readonly string scopeName;
			private readonly int levelShift;
			public hjkad(gjdcw log, string scopeName, int levelShift)
			{
				this.inner = log;
				this.innerWriter = log;
				this.scopeName = scopeName;
				this.levelShift = levelShift;
			}
			qfhoo lwioo.zpfot { get => inner.zpfot; set => throw new InvalidOperationException(); }
			qfhoo eruzg.zpfot => innerWriter.zpfot;
			/// <summary>
			/// Only a positive shift applies, and it subtracts from the numeric level value; for
			/// example, level value 4 with shift 1 becomes 3. A zero or negative shift leaves the
			/// level unchanged.
			/// </summary>
			private qfhoo shiftLevel(qfhoo level)
			{
				if (0 < levelShift)
					return (qfhoo)((int)level - levelShift);
				return level;
			}
			public void qjskd(qfhoo level, Type source, int code, string type, string message)
			{
				inner.qjskd(shiftLevel(level), source, code, scopeName, message);
			}
			public void mjtks(qfhoo level, Type source, int code, string type, string message, byte[] rgb, int ibSrc, int cbSrc)
			{
				inner.mjtks(shiftLevel(level), source, code, scopeName, message, rgb, ibSrc, cbSrc);
			}
			public void lfrfi(qfhoo level, string type, string message)
			{
				innerWriter.lfrfi(shiftLevel(level), scopeName, message);
			}
			public void mhvun(qfhoo level, string type, string message, byte[] rgb, int ibSrc, int cbSrc)
			{
				innerWriter.mhvun(shiftLevel(level), scopeName, message, rgb, ibSrc, cbSrc);
			}
		}
	}
	internal static class fwvsl
	{
		/// <summary>
		/// Splits on ';' and keeps only names found in factsByName, ignoring case. Unknown segments
		/// are dropped, while order and duplicates are kept.
		/// </summary>
		public static fiqxx[] oqcwg(string text)
		{
			var facts = new List<fiqxx>();
			foreach (var name in text.Split(';'))
			{
				fiqxx fact;
				if (factsByName.TryGetValue(name, out fact))
					facts.Add(fact);
			}
			return facts.ToArray();
		}

		/// <summary>
		/// Lists every known fact name, each ending with ';', and marks the ones present in enabled
		/// with '*' before the ';'.
		/// </summary>
		public static string pbvdv(fiqxx[] enabled)
		{
			var sb = new StringBuilder();
			foreach (var pair in factsByName)
			{
				sb.Append(pair.Key);
				if (0 <= Array.IndexOf(enabled, pair.Value))
					sb.Append('*');
				sb.Append(';');
			}
			return sb.ToString();
		}

		/// <summary>
		/// The space after the nuhrb.thidj prefix is added only when there is at least one fact.
		/// </summary>
		public static string dutwt(fiqxx[] facts)
		{
			var sb = new StringBuilder(nuhrb.thidj);
			if (facts.Length != 0)
				sb.Append(' ');
			foreach (var fact in facts)
			{
				sb.Append(qfbtm(fact));
				sb.Append(';');
			}
			return sb.ToString();
		}

		public static string qfbtm(fiqxx fact)
		{
			string name;
			if (!namesByFact.TryGetValue(fact, out name))
				throw new NotSupportedException($"{nuhrb.bitrb}{(int)fact}.");
			return name;
		}
		/// <summary>
		/// The default set holds four of the five known facts and leaves out vulgy.
		/// </summary>
		public static readonly fiqxx[] kytmw = new[] { fiqxx.uloow, fiqxx.fdbqw, fiqxx.msnyj, fiqxx.nfate };
		/// <summary>
		/// Lookup ignores case, so parsing accepts names in any letter case; namesByFact must stay
		/// the exact inverse of this map.
		/// </summary>
		private static readonly Dictionary<string, fiqxx> factsByName = new Dictionary<string, fiqxx>(StringComparer.OrdinalIgnoreCase)
		{
			{ nuhrb.eezgw, fiqxx.uloow },
			{ nuhrb.fjncd, fiqxx.fdbqw },
			{ nuhrb.clvax, fiqxx.msnyj },
			{ nuhrb.secdj, fiqxx.vulgy },
			{ nuhrb.rygyc, fiqxx.nfate }
		};

		private static readonly Dictionary<fiqxx, string> namesByFact = new Dictionary<fiqxx, string>
		{
			{ fiqxx.uloow, nuhrb.eezgw },
			{ fiqxx.fdbqw, nuhrb.fjncd },
			{ fiqxx.msnyj, nuhrb.clvax },
			{ fiqxx.vulgy, nuhrb.secdj },
			{ fiqxx.nfate, nuhrb.rygyc }
		};
	}
}
