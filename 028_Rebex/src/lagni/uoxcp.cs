/*
 * Serves SFTP requests that arrive as raw bytes on an SSH channel, answering them from the file
 * system object passed to the constructor. awnff queues incoming chunks, and the processing loop
 * witkp joins them into length-prefixed packets. txysy then dispatches each packet by type to a
 * handler, and the handlers share the handle table fbbol and the negotiated version bygwj. Replies
 * are built in packet writers and queued by ufrnf, and the send loop qdbuq writes them to the
 * channel. The required order is hlwxk, then saief once. zrzep stops everything: it is called by
 * either loop when it ends, by hoidm, by DisposeAsync, or when queuing incoming data fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;

// ReSharper disable once CheckNamespace
namespace lagni
{
	/// <summary>
	/// Implementation of the SFTP protocol.
	/// </summary>
	internal class uoxcp : mbpbc, yrtwy
	{
		/// <summary>
		/// Identifies who asked zrzep to stop. zrzep uses ksufj and eknkp to skip awaiting the loop
		/// that is itself calling, and logs every value.
		/// </summary>
		internal enum mbhfk
		{
			ynemy = 0,
			ksufj = 1,
			eknkp = 2,
			bcgwj = 3,
			tifqx = 4,
			rbgbl = 5
		}

		/// <summary>
		/// Supplies writers for large replies; the size argument equals the 13-byte data-reply
		/// header plus the cnawh read cap used by mctjn.
		/// </summary>
		private readonly vrxww tcfyc;
		/// <summary>
		/// Supplies writers for the small fixed-size replies built by lphbe and ujifn.
		/// </summary>
		private readonly vrxww izpsw;

		// configuration
		private readonly string grzvu;
		/// <summary>
		/// Passed to qlzjn.aeyis with every path read from a request.
		/// </summary>
		private readonly bool sqtni;
		/// <summary>
		/// Highest protocol version offered; dkwuk clamps the client's version to it.
		/// </summary>
		private readonly int tbzeq;
		/// <summary>
		/// Permission bits added for files, symbolic links and other items in glwic.
		/// </summary>
		private readonly uint hoqfq;
		/// <summary>
		/// Base permission bits in glwic, used unless bit euukf of the item's ljptq is set;
		/// symbolic links and other items overwrite them.
		/// </summary>
		private readonly uint yogvt;
		/// <summary>
		/// Permission bits added for directories in glwic.
		/// </summary>
		private readonly uint idyds;
		private readonly string ewvfy;
		private readonly string zhvte;
		/// <summary>
		/// True when zhvte is non-empty; glwic reports owner and group only when this holds and
		/// both strings are set.
		/// </summary>
		private readonly bool prrur;
		/// <summary>
		/// Log level used when a filesystem exception is turned into a status reply.
		/// </summary>
		private readonly LogLevel bazni;

		private readonly kdtwp cgcdq;
		private readonly yazyk hpupn;

		private readonly ezbjy yzfbw;

		/// <summary>
		/// The SSH channel; null until hlwxk sets it, and saief refuses to start without it.
		/// </summary>
		private qcfml pocod;

		/// <summary>
		/// True when the peer's identification starts with WinSCP; passed on to the long-name
		/// formatter in gbeph.
		/// </summary>
		private bool wqtbp;

		/// <summary>
		/// Negotiated protocol version; it stays gvnxj (0) until the first packet arrives, and
		/// txysy uses that value to demand an init packet first.
		/// </summary>
		private int bygwj;

		/// <summary>
		/// Encoding for strings in packets; dkwuk switches it to UTF-8 for version 4 and above.
		/// </summary>
		private Encoding ilwku;

		/// <summary>
		/// Open handles indexed by the handle number sent to the client; a closed slot becomes null
		/// and is reused. All access locks on the list itself.
		/// </summary>
		private readonly List<kydhh> fbbol;

		private const string dmesf = "IOutgoingChannel is not set. Call InitializeAsync first.";

		private const string tpeti = "Invalid Sftp lifecycle. Start method must be called exactly once.";

		private const string rlfge = "Offsets higher than 2^63-1 are not supported.";

		private const string cvdtv = "Lengths higher than 2^63-1 are not supported.";

		/// <summary>
		/// Completed by saief; both loops await it before doing any work, and it also marks the
		/// subsystem as started.
		/// </summary>
		private readonly dvmob<vyykz> pdzfb;
		/// <summary>
		/// Completed at the end of zrzep; stop requests that find a stop already running wait on
		/// it.
		/// </summary>
		private readonly dvmob<vyykz> cvpak;

		private const int riysu = 0x1;
		private const int gvnxj = 0x0;

		private const string cixmw = "sftp";

		private const int cnawh = 0x00010000;

		public const int fmksp = 0x00080000;
		private const int gnvtb = 0x00041000;

		private const string poesw = "fsync@openssh.com";

		private const string umobh = "copy-data";

		private const string deoyx = "check-file";
		private const string rpmnl = "check-file-name";
		private const string jirlg = "check-file-handle";
		private static readonly Lazy<byte[]> yshab = new Lazy<byte[]>(mvapl, LazyThreadSafetyMode.ExecutionAndPublication);

		private const uint nrtjg = 0x00000001;
		private const uint wnsou = 0x00000004;
		private const uint qeefq = 0xfffffffa;

		private const int immuf = 0x00000003;
		private const int euukf = 0x00000001;
		private const int rviql = 0x00000002;
		private const int sfngl = 0x00000004;

		private const int jfwwm = 128;
		private const int nlfli = 256;

		private const int nrsxd = 7;
		private const int yvtxb = 8;
		private const int nuyzk = 16;
		private const int ucoqz = 32;
		private const int mdoix = 64;
		private const int xcymc = 128;
		private const int faxzz = 256;

		private const int zywns = 47;

		private const int vjdob = -1;

		/// <summary>
		/// Incoming data chunks, filled by awnff and dvtbd and drained by witkp; an empty chunk
		/// marks the end of data.
		/// </summary>
		private readonly vpmov<lqewi<byte>> hicjs;
		/// <summary>
		/// Outgoing packets, filled by ufrnf and drained by qdbuq.
		/// </summary>
		private readonly vpmov<knhvf> ruwba;
		/// <summary>
		/// Cancels the send loop; zrzep triggers it only after the processing loop has finished.
		/// </summary>
		private readonly CancellationTokenSource ihcvk;
		/// <summary>
		/// Cancels the processing loop; zrzep triggers it first.
		/// </summary>
		private readonly CancellationTokenSource cefox;

		private const string hgjim = "Sftp-ReceivedDataQueue";
		private const string obkww = "Sftp-SendDataQueue";

		/// <summary>
		/// Receive window: it starts at the buffer size from bqrjn, is lowered by each chunk awnff
		/// accepts and raised again when witkp dequeues the chunk; gfltj exposes it.
		/// </summary>
		private int ymvli;

		private Task bsxwj;

		/// <summary>
		/// Limit on queued outgoing packets; constructor raises 1 to 7 to 16, and zero or less
		/// turns the limit off.
		/// </summary>
		private readonly int dltdc;
		/// <summary>
		/// Slot limiter built only when dltdc is positive: ufrnf takes a slot before queuing and
		/// qdbuq gives it back on dequeue.
		/// </summary>
		private readonly uzxbb zhakj;

		private Task tytrb;
		/// <summary>
		/// Counts DisposeAsync calls; ncgmi throws once it is positive.
		/// </summary>
		private int jgasx;
		/// <summary>
		/// Stop state: zijzf lets only the first stop request proceed, and kkhin makes new handles
		/// and incoming data be refused.
		/// </summary>
		private readonly smszp jgyrk;

		private static readonly char[] cyvfp = new char[] { ',' };

		public uoxcp(ezbjy context, kdtwp fs)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			if (fs == null)
			{
				throw new ArgumentNullException(nameof(fs));
			}

			// Computed before anything else so gfltj reports the full window from the start.
			ymvli = bqrjn(context);

			hicjs = new vpmov<lqewi<byte>>(nkmdu.acbzt.sqhfa<lqewi<byte>>(null, hgjim, omdqq.nqlkw));
			ruwba = new vpmov<knhvf>(nkmdu.acbzt.sqhfa<knhvf>(null, obkww, omdqq.nqlkw));
			ihcvk = new CancellationTokenSource();
			cefox = new CancellationTokenSource();

			tcfyc = new vrxww(cnawh + 13, nuyzk);
			izpsw = new vrxww(0x100, nuyzk);

			fbbol = new List<kydhh>();

			pdzfb = new dvmob<vyykz>();
			cvpak = new dvmob<vyykz>();

			yzfbw = context;
			ilwku = context.pzwdn();

			grzvu = context.oftko();

			sqtni = context.icgso;

			tbzeq = context.grgnk;
			hoqfq = (uint)context.oxwiy;
			yogvt = (uint)context.lwigb;
			idyds = (uint)context.zfwse;

			ewvfy = context.bfvwm;
			zhvte = context.vrbqj;
			prrur = !string.IsNullOrEmpty(zhvte);

			bazni = context.icvou;

			dltdc = context.zzmel;
			// A positive limit below 8 is raised; for example, 5 becomes nuyzk (16).
			if (dltdc > 0 && dltdc < 8)
			{
				dltdc = nuyzk;
			}
			if (dltdc > 0)
			{
				zhakj = new uzxbb(dltdc, dltdc);
			}

			// Both loop tasks start as finished tasks so zrzep can await them even when saief
			// never ran.
			bsxwj = gqifz.yyvnn;
			tytrb = gqifz.yyvnn;

			cgcdq = fs;
			hpupn = fs.milmw();

			jgasx = 0;
			jgyrk = new smszp();
		}

		/// <summary>
		/// With ConditionalAttribute, calls to this method are dropped from builds that do not
		/// define SSH_CHECKED_BUILD; logging failures are swallowed.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void ncxpa<TA1>(LogLevel p0, string p1, TA1 p2)
		{
			try
			{
				if (!yzfbw.uyigm(p0))
				{
					return;
				}

				yzfbw.xryyl(p0, adgom.uaohe(p1, p2));
			}
			// ReSharper disable once EmptyGeneralCatchClause - Debug only
			catch (Exception)
			{
				// ignore any failure in debug messages
			}
		}

		/// <summary>
		/// Same as ncxpa but for a message without an argument; calls exist only in
		/// SSH_CHECKED_BUILD builds.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void vghlo(LogLevel p0, string p1)
		{
			try
			{
				if (!yzfbw.uyigm(p0))
				{
					return;
				}

				yzfbw.xryyl(p0, p1);
			}
			// ReSharper disable once EmptyGeneralCatchClause - Debug only
			catch (Exception)
			{
				// ignore any failure in debug messages
			}
		}

		/// <summary>
		/// Returns the configured receive buffer size, or fmksp when the setting is zero or
		/// negative; a size other than the default is logged.
		/// </summary>
		private static int bqrjn(ezbjy p0)
		{
			var @as = p0.ohpkv;
			if (@as <= 0)
			{
				@as = fmksp;
			}
			if (@as != fmksp)
			{
				p0.mevgn(LogLevel.Verbose, "Receive buffer size: {0}", @as);
			}
			return @as;
		}

		/// <summary>
		/// Reports an error to the context together with the channel; a failure inside that report
		/// is only logged so the caller keeps going.
		/// </summary>
		private void momgn(Exception p0)
		{
			try
			{
				yzfbw.exbck(pocod, p0);
			}
			catch (Exception @as)
			{
				aethv("Sftp.OnError failed with exception: {0}", @as);
			}
		}

		/// <summary>
		/// Stops the processing loop before the send loop, so replies it has already queued can
		/// still be drained by the send loop. Then it closes every open handle and finally the
		/// channel. A caller that is one of the loops never waits on its own task, and never on
		/// cvpak, because the running stop is itself awaiting that loop.
		/// </summary>
		private async Task zrzep(mbhfk p0)
		{
			// Note: Method can be called repeatedly.
			if (!jgyrk.zijzf())
			{
				// Stop is already in progress; wait for it unless called from one of the loops.
				if (p0 != mbhfk.ksufj && p0 != mbhfk.eknkp)
				{
					// Other callers return only after the first stop has completed cvpak.
					await cvpak.zcpmj.ConfigureAwait(false);
				}
				return;
			}

			try
			{
				try
				{
					try
					{
						cefox.Cancel();
					}
					catch (Exception ex)
					{
						aethv("Error while calling processLoopsCts.Cancel: {0}", ex);
					}

					if (p0 != mbhfk.ksufj)
					{
						try
						{
							// Wait for processing loop
							await bsxwj.ConfigureAwait(false);
						}
						catch (Exception ex1)
						{
							aethv("Error while waiting for ProcessingLoop task: {0}", ex1);
						}
					}

					try
					{
						ihcvk.Cancel();
					}
					catch (Exception ex)
					{
						aethv("Error while calling sendLoopsCts.Cancel: {0}", ex);
					}

					if (p0 != mbhfk.eknkp)
					{
						try
						{
							// Wait for send loop
							await tytrb.ConfigureAwait(false);
						}
						catch (Exception ex1)
						{
							aethv("Error while waiting for SendLoop task: {0}", ex1);
						}
					}

					// Copied under the lock so handles are closed without holding it.
					kydhh[] handles;
					lock (fbbol)
					{
						handles = fbbol.ToArray();
					}

					foreach (var handle in handles)
					{
						if (handle == null)
						{
							continue;
						}

						try
						{
							await handle.hyvao(false).ConfigureAwait(false);
						}
						catch (Exception ex)
						{
							momgn(ex);

							// skip the handle
							aethv("Error while closing file system handle: {0}", ex);
						}
					}

					// Close SSH channel
					try
					{
						if (pocod != null)
						{
							await pocod.clhyc(null).ConfigureAwait(false);
						}
					}
					catch (Exception ex)
					{
						var sshException = ex as SshException;
						// Channel exceptions flagged with amebv are not logged.
						if (sshException == null || !sshException.amebv)
						{
							aethv("Error while closing SSH channel: {0}", ex);
						}
					}
				}
				catch (Exception ex)
				{
					aethv("Sftp.StopAsync finished with error: {0}", ex);
				}
			}
			finally
			{
				// Runs even on failure so that waiters on cvpak are always released.
				pdzfb.ddjsp();
				cvpak.vjgnv(vyykz.rqihx);

				yzfbw.mevgn(LogLevel.Debug, "Sftp.StopSftpCoreAsync finished (source: {0}).", p0);
			}
		}

		/// <summary>
		/// Logs at Error level and swallows any failure of the logger itself.
		/// </summary>
		private void aethv(string p0, Exception p1)
		{
			try
			{
				yzfbw.mevgn(LogLevel.Error, p0, p1);
			}
			// ReSharper disable once EmptyGeneralCatchClause - Catching unhandled exception
			catch (Exception)
			{
				// ignore any failure in error messages
			}
		}

		/// <summary>
		/// Carries an exception from awnff into a continuation; facnz passes the stored exception
		/// to gyqxi.bebtn once the stop task has finished.
		/// </summary>
		private sealed class jfkzv
		{
			public Exception ulslf;

			internal void facnz(Task p0)
			{
				gyqxi.bebtn(ulslf);
			}
		}

		/// <summary>
		/// An empty path means the root grzvu. Otherwise the path is combined with the root, and an
		/// ArgumentException becomes xvllt, which txysy answers with an "Invalid path." failure
		/// status.
		/// </summary>
		private string wztkk(string p0)
		{
			if (p0.Length == 0)
			{
				return grzvu;
			}

			try
			{
				return hpupn.fcwco(grzvu, p0);
			}
			catch (ArgumentException)
			{
				throw new xvllt("Invalid path.");
			}
		}

		/// <summary>
		/// Stores a new handle in the first free slot, or appends it. For example, slots [A, null,
		/// C] give index 1, and [A, B] give index 2. Throws once stopping has begun, so no handle
		/// is added after zrzep copied the table.
		/// </summary>
		private kydhh uidwb(string p0, fiqdk p1, rvvfo p2, bool p3 = false, bool p4 = false)
		{
			lock (fbbol)
			{
				if (jgyrk.kkhin)
				{
					throw new xvllt("SFTP subsystem already closed.");
				}

				var @do = fbbol.IndexOf(null);

				var fl = false;

				if (@do < 0)
				{
					@do = fbbol.Count;
					fl = true;
				}

				var fm = new kydhh(@do, p0, p1, p2, p3, p4);

				if (fl)
				{
					fbbol.Add(fm);
				}
				else
				{
					Debug.Assert(fbbol[@do] == null);
					fbbol[@do] = fm;
				}

				return fm;
			}
		}

		/// <summary>
		/// Reads a handle string from the request and looks it up. When p2 is true the slot is also
		/// freed, which is how close takes the handle out of the table. When the handle is not
		/// found, a failure status is sent and null returned, so callers simply return.
		/// </summary>
		private async Task<kydhh> lpnig(knhvf p0, int p1, bool p2 = false)
		{
			// handle is a 4-byte string
			if (p0.slwwt() == 4)
			{
				// The first read consumed the string length (4); this second read is the table
				// index itself.
				var fl = p0.slwwt();

				lock (fbbol)
				{
					if (jgyrk.kkhin)
					{
						throw new xvllt("SFTP subsystem already closed.");
					}

					if (fl >= 0 && fl < fbbol.Count)
					{
						var @as = fbbol[fl];

						if (@as != null)
						{
							if (p2)
							{
								fbbol[fl] = null;
							}

							return @as;
						}
					}
				}
			}

			await wemlp(p1, ybsdf.mhnve, "Invalid handle.").ConfigureAwait(false);
			return null;
		}

		/// <summary>
		/// Like lpnig, but also requires a file handle; for a directory handle it sends "Not a file
		/// handle." and returns null.
		/// </summary>
		private async Task<kydhh> nsskj(knhvf p0, int p1)
		{
			var fl = await lpnig(p0, p1).ConfigureAwait(false);

			if (fl == null)
			{
				return null;
			}

			if (fl.dczix != null)
			{
				return fl;
			}

			await wemlp(p1, ybsdf.mhnve, "Not a file handle.").ConfigureAwait(false);

			return null;
		}

		/// <summary>
		/// Reads a 64-bit offset; a negative result, that is one beyond the signed range, makes it
		/// send a failure status and return -1.
		/// </summary>
		private async Task<long> gxprz(knhvf p0, int p1)
		{
			var @do = p0.toqmo();

			if (@do < 0L)
			{
				await wemlp(p1, ybsdf.mhnve, rlfge).ConfigureAwait(false);

				return -1;
			}

			return @do;
		}

		/// <summary>
		/// Linear search for an open handle whose stored full path equals p0; returns null if there
		/// is none.
		/// </summary>
		private kydhh obulh(string p0)
		{
			lock (fbbol)
			{
				if (jgyrk.kkhin)
				{
					throw new xvllt("SFTP subsystem already closed.");
				}

				for (var @do = 0; @do < fbbol.Count; @do++)
				{
					var fl = fbbol[@do];
					if (fl != null && fl.wkjea == p0)
					{
						return fl;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Builds the attribute record for a file system item. Time flags and owner format depend
		/// on the version. Permissions are the base bits plus a type marker and the configured bits
		/// for that type. For symbolic links and other items the base bits are overwritten rather
		/// than combined.
		/// </summary>
		private psqmi glwic(vhaib p0)
		{
			Debug.Assert(p0 != null);

			var @as = mxtxi.bzipm | mxtxi.owbtr;
			mxtxi @do;
			if (bygwj < 4)
			{
				@as |= mxtxi.tymaz;
				@do = mxtxi.cagke;
			}
			else
			{
				@as |= mxtxi.tymaz | mxtxi.aqjyn | mxtxi.syhfn;
				@do = mxtxi.cxmga;
			}

			// Owner/group is only reported when configured
			var fl = ewvfy;
			var fm = zhvte;
			if (prrur && !string.IsNullOrEmpty(fl) && !string.IsNullOrEmpty(fm))
			{
				@as |= @do;
			}
			else
			{
				fl = null;
				fm = null;
			}

			// The base bits are left out when bit euukf of the item's ljptq is set.
			var fn = ((int)p0.ljptq & euukf) == 0 ? yogvt : 0;

			xrmbb fo;
			switch (p0.ywgga)
			{
				case Rebex.IO.ItemType.Directory:
					fn |= 0x4000;
					fn |= idyds;
					fo = xrmbb.tmnbg;
					break;

				case Rebex.IO.ItemType.File:
					fn |= 0x8000;
					fn |= hoqfq;
					fo = xrmbb.zgkop;
					break;

				case Rebex.IO.ItemType.SymbolicLink:
					fn = 0xA000;
					fn |= hoqfq;
					fo = xrmbb.oodmj;
					break;

				default:
					fn = 0x0000;
					fn |= hoqfq;
					fo = xrmbb.zndfg;
					break;
			}

			var fp = p0.vewzl;
			var fq = p0.mqrti;
			var fr = p0.uwxhn;

			return new psqmi(bygwj, @as, p0.mraut, 0, 0, fl, fm, fn, fo, fr, fp, fq);
		}

		/// <summary>
		/// Builds one directory listing entry; the long name is formatted only below version 4,
		/// using the shared timestamp p1.
		/// </summary>
		private gcgzs gbeph(vhaib p0, DateTime p1)
		{
			string cyvfj;
			if (bygwj < 4)
			{
				cyvfj = qlzjn.nrqlq(p0, p1, wqtbp, yzfbw, 1);
			}
			else
			{
				// Don't set longname for higher protocol version.
				cyvfj = null;
			}

			return new gcgzs(p0.xlcdr, cyvfj, glwic(p0));
		}

		/// <summary>
		/// Turns client-sent attributes into an item description holding only size and times. Below
		/// version 4 a single flag carries both times, and from version 4 each time has its own
		/// flag.
		/// </summary>
		private static vhaib vwdpg(psqmi p0)
		{
			var @as = p0.nqitk;

			DateTime? @do = null, fl = null, fm = null;
			long? fn = null;

			if (p0.rrvam < 4)
			{
				if ((@as & mxtxi.tymaz) != 0)
				{
					@do = p0.jeyep;
					fm = p0.qvuxg;
				}
			}
			else
			{
				if ((@as & mxtxi.tymaz) != 0)
				{
					@do = p0.jeyep;
				}
				if ((@as & mxtxi.aqjyn) != 0)
				{
					fl = p0.gvgub;
				}
				if ((@as & mxtxi.syhfn) != 0)
				{
					fm = p0.qvuxg;
				}
			}

			if ((@as & mxtxi.bzipm) != 0)
			{
				fn = p0.jvaas;
			}

			return new vhaib(
				null,
				null,
				null,
				fn,
				fl,
				fm,
				@do
			);
		}

		/// <summary>
		/// Maps old-style open flags to a creation mode. lrqgj or ceqar without nkezt gives pksqi,
		/// which vjrwz rejects as an invalid mode.
		/// </summary>
		private static haxgx ocmsn(aopdy p0)
		{
			if ((p0 & aopdy.nkezt) != 0)
			{
				if ((p0 & aopdy.lrqgj) != 0)
				{
					return haxgx.lepab;
				}

				if ((p0 & aopdy.ceqar) != 0)
				{
					return haxgx.kvcju;
				}

				return haxgx.gcqwk;
			}

			if ((p0 & aopdy.lrqgj) != 0)
			{
				return haxgx.pksqi;
			}

			if ((p0 & aopdy.ceqar) != 0)
			{
				return haxgx.pksqi;
			}

			return haxgx.jtpkp;
		}

		/// <summary>
		/// Maps the two access flags; with neither set the result stays sntts, which vjrwz rejects.
		/// </summary>
		private static rmgth xtwsi(aopdy p0)
		{
			var @as = rmgth.sntts;

			if ((p0 & aopdy.ekome) != 0)
			{
				@as |= rmgth.tcsrn;
			}

			if ((p0 & aopdy.nzsqr) != 0)
			{
				@as |= rmgth.wgzzo;
			}

			return @as;
		}

		/// <summary>
		/// Handles one complete packet whose body is in p0. It returns false only when the init
		/// packet is out of order, which ends the processing loop. Every other failure becomes a
		/// status reply for the request ID read here.
		/// </summary>
		private async Task<bool> txysy(knhvf p0)
		{
			var @fl = (rfmli)p0.nvspc();

			// Init version and extensions.
			if (bygwj == gvnxj)
			{
				if (@fl != rfmli.itapt)
				{
					yzfbw.mevgn(LogLevel.Debug, "Unexpected SFTP packet type {0} received. Expected SSH_FXP_INIT.", (int)@fl);
					return false;
				}

				await dkwuk(p0).ConfigureAwait(false);
				return true;
			}

			if (@fl == rfmli.itapt)
			{
				yzfbw.xryyl(LogLevel.Debug, "Unexpected SSH_FXP_INIT packet received.");
				return false;
			}

			// Every packet after the init starts with a request ID, read before dispatch so errors
			// can be answered under it.
			var @as = p0.slwwt();

			Task @do = null;

			try
			{
				switch (@fl)
				{
					case rfmli.tvnuq:
						await pbwjn(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.jlccv:
						await mctjn(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.afkqh:
						await slqwc(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.dlxxw:
					case rfmli.alrqr:
					case rfmli.ipdhk:
						await oshjs(p0, @as, @fl).ConfigureAwait(false);
						break;

					case rfmli.pbiym:
						await pgxsk(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.nybfl:
						await iyduu(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.qnpbd:
						await cenhg(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.opcsm:
						// This request type needs at least version rviql (2).
						if (bygwj < rviql)
						{
							await wemlp(@as, ybsdf.ljmvg, "Request not supported.").ConfigureAwait(false);
							break;
						}

						await zitew(p0, @as, @fl).ConfigureAwait(false);
						break;

					case rfmli.ekdzb:
					case rfmli.qooae:
						// These two request types need at least version immuf (3).
						if (bygwj < immuf)
						{
							await wemlp(@as, ybsdf.ljmvg, "Request not supported.").ConfigureAwait(false);
							break;
						}

						await zitew(p0, @as, @fl).ConfigureAwait(false);
						break;

					case rfmli.axftl:
					case rfmli.dxuxf:
					case rfmli.pdqpt:
					case rfmli.znfpe:
					case rfmli.zgjvh:
						await zitew(p0, @as, @fl).ConfigureAwait(false);
						break;

					case rfmli.wopqd:
						await idwcs(p0, @as).ConfigureAwait(false);
						break;

					case rfmli.tvprz:
						await vjrwz(p0, @as).ConfigureAwait(false);
						break;

					default:
						await wemlp(@as, ybsdf.ljmvg, "Request not supported.").ConfigureAwait(false);
						break;
				}
			}
			catch (ynlec ex)
			{
				yzfbw.mevgn(LogLevel.Debug, "SFTP packet parser error: {0}", ex.Message);
				// The reply task is stored here and awaited after the catch blocks.
				@do = wemlp(@as, ybsdf.nekhu, "Error while parsing request.");
			}

			catch (xvllt ex)
			{
				yzfbw.mevgn(LogLevel.Debug, "SFTP protocol error: {0}", ex.Message);
				@do = wemlp(@as, ybsdf.mhnve, ex.Message);
			}

			catch (FilesystemException ex)
			{
				var sortRo = ex.Message;
				string sortRp;

				if (ex.InnerException != null)
				{
					// With an inner exception, both messages are joined, for example "Access
					// denied" and "Locked." give "Access denied: Locked.".
					sortRo = ex.Message.TrimEnd('.');
					sortRp = ": " + ex.InnerException.Message.TrimEnd('\r', '\n', '.') + ".";
				}
				else
				{
					sortRp = String.Empty;
				}

				if (ex.NativeErrorCode != 0 && ex.Status == FilesystemExceptionStatus.Unknown)
				{
					yzfbw.lflaf(bazni, "Filesystem access error: {0} (0x{1:X8}){2}", sortRo, ex.NativeErrorCode, sortRp);
				}
				else
				{
					yzfbw.ybpnq(bazni, "Filesystem access error: {0}{1}", sortRo, sortRp);
				}

				@do = xdjav(@as, ex);
			}

			if (@do != null)
			{
				await @do.ConfigureAwait(false);
			}

			return true;
		}

		/// <summary>
		/// Dispatches extended requests by their name string; unknown names get an "operation
		/// unsupported" status.
		/// </summary>
		private async Task idwcs(knhvf p0, int p1)
		{
			switch (p0.quhus())
			{
				case umobh:
					await grzqx(p0, p1).ConfigureAwait(false);
					break;

				case rpmnl:
					await exfsq(p0, p1).ConfigureAwait(false);
					break;

				case jirlg:
					await ujdmy(p0, p1).ConfigureAwait(false);
					break;

				case poesw:
					await srewo(p0, p1).ConfigureAwait(false);
					break;

				default:
					await wemlp(p1, ybsdf.ljmvg, "Extended request not supported.").ConfigureAwait(false);
					break;
			}
		}

		/// <summary>
		/// Copies data between two open file handles. Length zero means copy to end of file. Seeks
		/// are skipped for text-mode handles or when the tracked position already matches. For
		/// example, a length of 150000 uses a 65536-byte buffer and reads 65536, 65536 and 18928
		/// bytes; the next count is 0, which ends the loop.
		/// </summary>
		private async Task grzqx(knhvf p0, int p1)
		{
			var source = await nsskj(p0, p1).ConfigureAwait(false);
			if (source == null)
			{
				return;
			}

			var sourceFile = source.dczix;
			if (source.oxpxl)
			{
				await wemlp(p1, ybsdf.mhnve, "Cannot read in append mode.").ConfigureAwait(false);
				return;
			}

			var readOffset = await gxprz(p0, p1).ConfigureAwait(false);
			if (readOffset < 0L)
			{
				return;
			}

			var length = p0.toqmo();
			if (length < 0L)
			{
				await wemlp(p1, ybsdf.mhnve, cvdtv).ConfigureAwait(false);
				return;
			}

			var target = await nsskj(p0, p1).ConfigureAwait(false);
			if (target == null)
			{
				return;
			}

			var targetFile = target.dczix;

			var writeOffset = await gxprz(p0, p1).ConfigureAwait(false);
			if (writeOffset < 0L)
			{
				return;
			}

			// Rejected when both handles are one object or have the same full path.
			if ((object)sourceFile == (object)targetFile || source.wkjea == target.wkjea)
			{
				await wemlp(p1, ybsdf.mhnve, "Copy within the same file not supported.").ConfigureAwait(false);
				return;
			}

			if (!source.zsdcl && source.rderd != readOffset)
			{
				source.rderd = sourceFile.nzvbl(yspjc.Begin, readOffset);
			}

			if (target.oxpxl)
			{
				// An append-mode target always writes at the end, whatever write offset was sent.
				target.rderd = targetFile.nzvbl(yspjc.End, 0L);
			}
			else if (!target.zsdcl && target.rderd != writeOffset)
			{
				target.rderd = targetFile.nzvbl(yspjc.Begin, writeOffset);
			}

			// zero length means copy until end of file
			var unlimited = length == 0L;
			var bufferSize = unlimited ? cnawh : (int)Math.Min(length, cnawh);
			var buffer = new byte[bufferSize];
			var completed = false;

			try
			{
				while (true)
				{
					var count = unlimited ? bufferSize : (int)Math.Min(length, bufferSize);
					if (count == 0)
					{
						completed = true;
						break;
					}

					var read = await sourceFile.cxczg(buffer, 0, count).ConfigureAwait(false);
					if (read < 0 || read > count)
					{
						throw new xvllt("Invalid read result.");
					}

					if (read == 0)
					{
						completed = true;
						break;
					}

					source.rderd += read;
					if (!unlimited)
					{
						length -= read;
					}

					await targetFile.nteqf(buffer, 0, read).ConfigureAwait(false);
					target.rderd += read;
				}
			}
			finally
			{
				// After a failure partway through, both tracked positions are cleared so the next
				// read or write seeks again.
				if (!completed)
				{
					// position is unknown
					source.rderd = null;
					target.rderd = null;
				}
			}

			await ujifn(p1).ConfigureAwait(false);
		}

		private async Task ujdmy(knhvf p0, int p1)
		{
			var handle = await nsskj(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			await fqnyi(p0, p1, handle.dczix, handle).ConfigureAwait(false);
		}

		/// <summary>
		/// Hashes a file named by path; the file is opened just for this request and closed in the
		/// finally block even when hashing fails.
		/// </summary>
		private async Task exfsq(knhvf p0, int p1)
		{
			var path = cclaj(p0);
			path = wztkk(path);
			var file = cgcdq.dgjuq(path, haxgx.jtpkp, rmgth.tcsrn);

			try
			{
				await fqnyi(p0, p1, file, null).ConfigureAwait(false);
			}
			finally
			{
				await ((vitko)file).nynlz(true).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Computes block hashes for check-file. The first name in the client's comma-separated
		/// list that brdvf.iiwqd knows is used. A block size of 0 or at least nlfli (256) is
		/// accepted, and append- or text-mode handles are refused.
		/// </summary>
		private async Task fqnyi(knhvf p0, int p1, rvvfo p2, kydhh p3)
		{
			var algorithms = p0.quhus();

			var offset = await gxprz(p0, p1).ConfigureAwait(false);
			if (offset < 0L)
			{
				return;
			}

			var length = p0.toqmo();
			if (length < 0L)
			{
				await wemlp(p1, ybsdf.mhnve, cvdtv).ConfigureAwait(false);
				return;
			}

			var blockSize = p0.rijty();
			if (blockSize > 0 && blockSize < nlfli)
			{
				await wemlp(p1, ybsdf.mhnve, "Block size must be at least 256 bytes.").ConfigureAwait(false);
				return;
			}

			if (p3 != null)
			{
				if (p3.oxpxl)
				{
					await wemlp(p1, ybsdf.mhnve, "Hashing not supported for append mode files.").ConfigureAwait(false);
					return;
				}

				if (p3.zsdcl)
				{
					await wemlp(p1, ybsdf.mhnve, "Hashing not supported for text mode files.").ConfigureAwait(false);
					return;
				}
			}

			string algorithm = null;
			Func<IHashTransform> factory = null;
			foreach (var name in algorithms.Split(cyvfp))
			{
				factory = brdvf.iiwqd(name);
				if (factory != null)
				{
					algorithm = name;
					break;
				}
			}

			if (factory == null)
			{
				await wemlp(p1, ybsdf.mhnve, "No common hashing algorithms.").ConfigureAwait(false);
				return;
			}

			var transform = factory();
			byte[] hashes = null;
			try
			{
				if (p3 != null)
				{
					// position is going to change
					p3.rderd = null;
				}

				if (p2.nzvbl(yspjc.Begin, offset) != offset)
				{
					await wemlp(p1, ybsdf.mhnve, "Unable to seek to offset.").ConfigureAwait(false);
					return;
				}

				hashes = await brdvf.aoinn(p2, transform, length, blockSize).ConfigureAwait(false);
			}
			finally
			{
				transform.Dispose();
			}

			if (hashes.Length == 0)
			{
				await wemlp(p1, ybsdf.mhnve, "End-of-file reached while computing hashes.").ConfigureAwait(false);
				return;
			}

			await iywsy(p1, new zxkhy(algorithm, hashes)).ConfigureAwait(false);
		}

		/// <summary>
		/// Handles the init packet. The version is the client's value clamped to the range from
		/// riysu up to tbzeq; for example, client 6 with tbzeq 4 gives 4, and client 0 gives 1. It
		/// then lists extensions suited to that version and sends the version reply without a
		/// request ID.
		/// </summary>
		private async Task dkwuk(knhvf p0)
		{
			var version = p0.slwwt();
			bygwj = Math.Max(riysu, Math.Min(version, tbzeq));

			var extensions = auqbm.rtguv<string>(8);
			if (bygwj <= 3)
			{
				extensions.omfjm("newline@sftp.ws");
				extensions.omfjm(rcruk.alclk);
				extensions.omfjm("charset@sftp.ws");
				extensions.omfjm(ilwku.WebName);
			}
			else
			{
				// From version 4 strings are always UTF-8, so the charset extension is not
				// offered.
				ilwku = Encoding.UTF8;
				extensions.omfjm("newline");
				extensions.omfjm(rcruk.alclk);
			}

			if (hpupn.wdxdm)
			{
				extensions.omfjm(poesw);
				extensions.omfjm("1");
			}

			if (bygwj < 5)
			{
				extensions.omfjm(umobh);
				extensions.omfjm("1");
			}

			byte[] supported = null;
			// The precomputed block from mvapl is sent only for version 5.
			if (bygwj == 5)
			{
				supported = yshab.Value;
			}

			yzfbw.mevgn(LogLevel.Debug, "Using SFTPv{0}.", bygwj);

			var message = new zjcqd(bygwj, extensions.kdynf(), supported);
			// The reader is reused for every later packet, so it must take the encoding chosen
			// here.
			p0.aluhz = ilwku;

			await iywsy(null, message).ConfigureAwait(false);
		}

		/// <summary>
		/// Serializes five unsigned values followed by the check-file and copy-data names; yshab
		/// builds this once and shares it.
		/// </summary>
		private static byte[] mvapl()
		{
			using (var writer = new knhvf())
			{
				writer.zuacj(445u);
				writer.zuacj(0u);
				writer.zuacj(47u);
				writer.zuacj(3u);
				writer.zuacj(65536u);
				writer.urkny(deoyx);
				writer.urkny(umobh);
				return writer.cnxlu();
			}
		}

		/// <summary>
		/// Opens a directory listing with the pattern "*" and answers with its handle number.
		/// </summary>
		private async Task iyduu(knhvf p0, int p1)
		{
			var path = cclaj(p0);
			path = wztkk(path);

			var directory = cgcdq.wueww(path, "*");
			var handle = uidwb(path, directory, null);
			if (handle == null)
			{
				((fiqdk)directory).pzlye(false);
				throw new xvllt("SFTP subsystem already closed.");
			}

			await lphbe(p1, handle.yyeoo).ConfigureAwait(false);
		}

		/// <summary>
		/// Opens a file. Up to version 4 a single flag word is checked and mapped, and any bit from
		/// 128 up is rejected. From version 5 access and flags come separately. For example, access
		/// 0x103 keeps only bits 1 and 2 once bits 4, 128 and 256 are removed, so it passes, while
		/// access 0x20 fails.
		/// </summary>
		private async Task vjrwz(knhvf p0, int p1)
		{
			var path = cclaj(p0);

			haxgx mode;
			rmgth access;
			bool append;
			bool text;

			if (bygwj <= 4)
			{
				var flags = (aopdy)p0.rijty();
				if (((uint)flags & 0xFFFFFF80u) != 0)
				{
					await wemlp(p1, ybsdf.mhnve, "Unsupported file open mode.").ConfigureAwait(false);
					return;
				}

				mode = ocmsn(flags);
				if (mode == haxgx.pksqi)
				{
					await wemlp(p1, ybsdf.mhnve, "Invalid file open mode.").ConfigureAwait(false);
					return;
				}

				access = xtwsi(flags);
				if (access == rmgth.sntts)
				{
					await wemlp(p1, ybsdf.mhnve, "Invalid file access mode.").ConfigureAwait(false);
					return;
				}

				append = (flags & aopdy.dwlbp) != 0;
				text = (flags & aopdy.iggxy) != 0;
			}
			else
			{
				var desiredAccess = p0.slwwt();
				var flags = p0.slwwt();
				append = (flags & yvtxb) != 0;
				text = (flags & ucoqz) != 0;

				desiredAccess &= ~sfngl;
				desiredAccess &= ~(jfwwm | nlfli);
				if ((desiredAccess & ~immuf) != 0)
				{
					await wemlp(p1, ybsdf.mhnve, "Unsupported file access mode.").ConfigureAwait(false);
					return;
				}

				access = (rmgth)desiredAccess;

				// The low three flag bits give 1 to 8; only 1 to 5 are valid creation modes. For
				// example, flags 0x09 give mode 2 with the append bit set.
				var disposition = 1 + (flags & nrsxd);
				if (disposition < 1 || disposition > 5)
				{
					await wemlp(p1, ybsdf.mhnve, "Invalid file open mode.").ConfigureAwait(false);
					return;
				}

				mode = (haxgx)disposition;

				// Bit nuyzk (16) is accepted only together with the append bit yvtxb (8).
				if ((flags & nuyzk) != 0 && (flags & yvtxb) == 0)
				{
					await wemlp(p1, ybsdf.mhnve, "Atomic append not supported.").ConfigureAwait(false);
					return;
				}

				if ((flags & (mdoix | xcymc | faxzz)) != 0)
				{
					await wemlp(p1, ybsdf.mhnve, "File locks not supported.").ConfigureAwait(false);
					return;
				}
			}

			// attributes are parsed but not used
			new psqmi(p0, bygwj);

			var fullPath = wztkk(path);
			var file = cgcdq.dgjuq(fullPath, mode, access);
			var handle = uidwb(fullPath, null, file, append, text);
			if (handle == null)
			{
				await ((vitko)file).nynlz(false).ConfigureAwait(false);
				throw new xvllt("SFTP subsystem already closed.");
			}

			await lphbe(p1, handle.yyeoo).ConfigureAwait(false);
		}

		/// <summary>
		/// Closes a handle: the slot is freed first, so the number can be reused, and then the
		/// handle itself is closed.
		/// </summary>
		private async Task pbwjn(knhvf p0, int p1)
		{
			var handle = await lpnig(p0, p1, true).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			await handle.hyvao(true).ConfigureAwait(false);
			await ujifn(p1).ConfigureAwait(false);
		}

		/// <summary>
		/// Reads up to cnawh bytes straight into the reply buffer after its 13-byte header; short
		/// reads are accepted. For example, a request for 100000 bytes with 1000 left in the file
		/// reads 1000 and then 0. The reply then has length field 1009 and 1013 bytes in all.
		/// </summary>
		private async Task mctjn(knhvf p0, int p1)
		{
			var handle = await nsskj(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			var file = handle.dczix;
			if (handle.oxpxl)
			{
				await wemlp(p1, ybsdf.mhnve, "Cannot read in append mode.").ConfigureAwait(false);
				return;
			}

			var offset = await gxprz(p0, p1).ConfigureAwait(false);
			if (offset < 0L)
			{
				return;
			}

			var length = p0.slwwt();
			// Requests larger than cnawh (65536) are cut down to it.
			var remaining = Math.Min(length, cnawh);
			var total = 0;
			var endOfFile = false;
			var completed = false;
			knhvf packet = null;
			byte[] buffer = null;

			try
			{
				if (!handle.zsdcl && handle.rderd != offset)
				{
					handle.rderd = file.nzvbl(yspjc.Begin, offset);
				}

				// header: length (4), type (1), request ID (4), data length (4)
				packet = tcfyc.helop();
				packet.lyihn(13 + remaining);
				buffer = packet.sacih();

				while (remaining > 0)
				{
					var read = await file.cxczg(buffer, 13 + total, remaining).ConfigureAwait(false);
					if (read < 0 || read > remaining)
					{
						throw new xvllt("Invalid read result.");
					}

					if (read == 0)
					{
						endOfFile = true;
						break;
					}

					handle.rderd += read;
					remaining -= read;
					total += read;
				}

				completed = true;
			}
			finally
			{
				if (!completed)
				{
					// position is unknown
					handle.rderd = null;
				}
			}

			if (endOfFile && total == 0)
			{
				await wemlp(p1, ybsdf.szhtq, "End of file.").ConfigureAwait(false);
				return;
			}

			// The length field counts type, request ID, data length and data: total plus 9.
			oyaur.uikmk(buffer, 0, total + 9);
			buffer[4] = 103; // SSH_FXP_DATA
			oyaur.uikmk(buffer, 5, p1);
			oyaur.uikmk(buffer, 9, total);
			packet.sivvv = 13 + total;

			await ufrnf(packet).ConfigureAwait(false);
		}

		/// <summary>
		/// Writes data to a file handle. The declared length must match exactly the bytes left in
		/// the packet. Append-mode handles always seek to the end, and otherwise the handle seeks
		/// only when the tracked position differs from the offset.
		/// </summary>
		private async Task slqwc(knhvf p0, int p1)
		{
			var handle = await nsskj(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			var file = handle.dczix;

			var offset = await gxprz(p0, p1).ConfigureAwait(false);
			if (offset < 0L)
			{
				return;
			}

			var length = p0.slwwt();
			var position = p0.nhsxq;
			if (length != p0.sivvv - position)
			{
				await wemlp(p1, ybsdf.nekhu, "Badly formed packet received.").ConfigureAwait(false);
				return;
			}

			var completed = false;
			try
			{
				if (handle.oxpxl)
				{
					handle.rderd = file.nzvbl(yspjc.End, 0L);
				}
				else if (!handle.zsdcl && handle.rderd != offset)
				{
					handle.rderd = file.nzvbl(yspjc.Begin, offset);
				}

				// A single-array slice is written in one call, and a slice of several arrays is
				// written piece by piece by vykoy.
				var data = p0.gqdsw().yhsdn(position, length);
				if (!data.iawts)
				{
					if (data.glmaa)
					{
						await file.nteqf(data.poxmu, data.mpewp, data.sqbbo).ConfigureAwait(false);
						handle.rderd += data.sqbbo;
					}
					else
					{
						await vykoy(data, file, handle).ConfigureAwait(false);
					}
				}

				completed = true;
			}
			finally
			{
				if (!completed)
				{
					// position is unknown
					handle.rderd = null;
				}
			}

			await ujifn(p1).ConfigureAwait(false);
		}

		/// <summary>
		/// Walks nested segments depth first, writing each single-array part in order and advancing
		/// the tracked position.
		/// </summary>
		private static async Task vykoy(lqewi<byte> p0, rvvfo p1, kydhh p2)
		{
			foreach (var segment in p0.jmild)
			{
				if (segment.glmaa)
				{
					await p1.nteqf(segment.poxmu, segment.mpewp, segment.sqbbo).ConfigureAwait(false);
					p2.rderd += segment.sqbbo;
				}
				else
				{
					await vykoy(segment, p1, p2).ConfigureAwait(false);
				}
			}
		}

		/// <summary>
		/// Returns the next batch of directory entries. Items are read until none remain, more than
		/// mdoix entries are collected, or their sizes reach 0x4000. An exhausted listing gets an
		/// end-of-file status.
		/// </summary>
		private async Task cenhg(knhvf p0, int p1)
		{
			var handle = await lpnig(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			var directory = handle.uforp as pbwiq;
			if (directory == null)
			{
				await wemlp(p1, ybsdf.mhnve, "Not a directory handle.").ConfigureAwait(false);
				return;
			}

			// One timestamp for the whole batch keeps the long names consistent.
			var now = DateTime.Now;
			var items = new List<gcgzs>(mdoix);
			var message = new zswyo(items);
			var size = 0;

			do
			{
				var item = directory.lyvqc();
				if (item == null)
				{
					break;
				}

				var entry = gbeph(item, now);
				items.Add(entry);
				size += entry.waoke;
			}
			while (items.Count <= mdoix && size < 0x4000);

			if (items.Count > 0)
			{
				await iywsy(p1, message).ConfigureAwait(false);
			}
			else
			{
				await wemlp(p1, ybsdf.szhtq, "End of directory.").ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Handles requests that start with a path; after any case that falls through to the end it
		/// sends the OK status.
		/// </summary>
		private async Task zitew(knhvf p0, int p1, rfmli p2)
		{
			var path = cclaj(p0);
			path = wztkk(path);

			switch (p2)
			{
				case rfmli.axftl:
				{
					var attributes = vwdpg(new psqmi(p0, bygwj));
					// When the path is open as a handle, the attributes go through that handle,
					// which also clears its tracked position.
					var handle = obulh(path);
					if (handle != null)
					{
						handle.lmydy(attributes);
					}
					else
					{
						cgcdq.crtcx(path, attributes);
					}
					break;
				}

				case rfmli.dxuxf:
					cgcdq.mpxwn(path);
					break;

				case rfmli.pdqpt:
				{
					var attributes = vwdpg(new psqmi(p0, bygwj));
					// Any requested attribute with bit 8 of jsemy makes this request fail before
					// anything is created.
					if (((int)attributes.jsemy & 8) != 0)
					{
						await wemlp(p1, ybsdf.mhnve, "Cannot set specified flags.").ConfigureAwait(false);
						return;
					}

					cgcdq.ukakh(path);
					break;
				}

				case rfmli.znfpe:
					cgcdq.pwfup(path);
					break;

				case rfmli.zgjvh:
					await iywsy(p1, new zswyo(new gcgzs(bygwj, path))).ConfigureAwait(false);
					return;

				case rfmli.opcsm:
				{
					var newPath = cclaj(p0);
					newPath = wztkk(newPath);

					// From version 5 a flag word follows. If wnsou is not set, any bit other than
					// nrtjg and wnsou (mask qeefq) is unsupported, and without nrtjg an existing
					// target fails with "Already exists.".
					if (bygwj >= 5)
					{
						var flags = p0.rijty();
						if ((flags & wnsou) == 0)
						{
							if ((flags & qeefq) != 0)
							{
								await wemlp(p1, ybsdf.ljmvg, "Unsupported rename flag.").ConfigureAwait(false);
								return;
							}

							if ((flags & nrtjg) == 0 && cgcdq.sbhrh(newPath) != null)
							{
								await wemlp(p1, ybsdf.jdhod, "Already exists.").ConfigureAwait(false);
								return;
							}
						}
					}

					cgcdq.sudth(path, newPath);
					break;
				}

				case rfmli.ekdzb:
					await wemlp(p1, ybsdf.mhnve, "Not a symlink.").ConfigureAwait(false);
					return;

				case rfmli.qooae:
					await wemlp(p1, ybsdf.mhnve, "Symlinks not supported.").ConfigureAwait(false);
					return;

				default:
					await wemlp(p1, ybsdf.mhnve, "Bad packet type.").ConfigureAwait(false);
					break;
			}

			await ujifn(p1).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns attributes for a path or an open handle. For a handle, the path stored at open
		/// time is looked up again in the file system, not the open object.
		/// </summary>
		private async Task oshjs(knhvf p0, int p1, rfmli p2)
		{
			string path;
			switch (p2)
			{
				case rfmli.dlxxw:
				case rfmli.ipdhk:
					path = cclaj(p0);
					path = wztkk(path);
					break;

				case rfmli.alrqr:
				{
					var handle = await lpnig(p0, p1).ConfigureAwait(false);
					if (handle == null)
					{
						return;
					}

					path = handle.wkjea;
					break;
				}

				default:
					await wemlp(p1, ybsdf.mhnve, "Bad packet type.").ConfigureAwait(false);
					return;
			}

			if (bygwj >= 4)
			{
				// requested attribute flags are ignored
				p0.rijty();
			}

			var item = cgcdq.sbhrh(path);
			if (item == null)
			{
				await wemlp(p1, ybsdf.zpmuz, "File not found.").ConfigureAwait(false);
				return;
			}

			var attributes = glwic(item);
			await iywsy(p1, new mvejh(attributes)).ConfigureAwait(false);
		}

		/// <summary>
		/// Applies attributes through an open handle, which also resets its tracked position.
		/// </summary>
		private async Task pgxsk(knhvf p0, int p1)
		{
			var handle = await lpnig(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			var attributes = vwdpg(new psqmi(p0, bygwj));
			handle.lmydy(attributes);

			await ujifn(p1).ConfigureAwait(false);
		}

		/// <summary>
		/// Flushes a file handle; a directory handle gets OK without action, and
		/// NotSupportedException turns into an "operation unsupported" status.
		/// </summary>
		private async Task srewo(knhvf p0, int p1)
		{
			var handle = await lpnig(p0, p1).ConfigureAwait(false);
			if (handle == null)
			{
				return;
			}

			var file = handle.dczix;
			if (file != null)
			{
				bool supported;
				try
				{
					await file.vqcbl().ConfigureAwait(false);
					supported = true;
				}
				catch (NotSupportedException)
				{
					supported = false;
				}

				if (!supported)
				{
					await wemlp(p1, ybsdf.ljmvg, "Extended request not supported on this file system.").ConfigureAwait(false);
					return;
				}
			}

			await ujifn(p1).ConfigureAwait(false);
		}

		/// <summary>
		/// Reads a path string, logs it and resolves it with qlzjn.aeyis; the result is later
		/// joined to the root by wztkk.
		/// </summary>
		private string cclaj(knhvf p0)
		{
			var path = p0.vfwfd();
			yzfbw.mevgn(LogLevel.Verbose, "Resolving path: {0}", path);
			path = qlzjn.aeyis(path, hpupn, sqtni);
			return path;
		}

		/// <summary>
		/// Maps filesystem exception states to status codes; a missing directory or path counts as
		/// a missing file below version 4, and a non-empty directory counts as a generic failure
		/// below version 5.
		/// </summary>
		private Task xdjav(int p0, FilesystemException p1)
		{
			ybsdf @as;

			switch (p1.Status)
			{
				case FilesystemExceptionStatus.DirectoryNotFound:
				case FilesystemExceptionStatus.PathNotFound:
					if (bygwj < 4)
					{
						@as = ybsdf.zpmuz;
					}
					else
					{
						@as = ybsdf.ynzqt;
					}

					break;

				case FilesystemExceptionStatus.FileNotFound:
					@as = ybsdf.zpmuz;
					break;

				case FilesystemExceptionStatus.AccessDenied:
				case FilesystemExceptionStatus.ReadOnly:
					@as = ybsdf.vfqqt;
					break;

				case FilesystemExceptionStatus.FileLocked:
					@as = ybsdf.xevfn;
					break;

				case FilesystemExceptionStatus.FileExists:
					@as = ybsdf.jdhod;
					break;

				case FilesystemExceptionStatus.DirectoryNotEmpty:
					if (bygwj < 5)
					{
						@as = ybsdf.mhnve;
						break;
					}

					@as = ybsdf.oduko;
					break;

				default:
					@as = ybsdf.mhnve;
					break;
			}

			return wemlp(p0, @as, p1.Message);
		}

		/// <summary>
		/// Sends a status reply with a message; below version 4 any code of 9 or more is replaced
		/// by mhnve.
		/// </summary>
		private Task wemlp(int p0, ybsdf p1, string p2)
		{
			// Status codes above 8 are not defined in SFTP v3
			if (bygwj < 4 && (uint)p1 >= 9u)
			{
				p1 = ybsdf.mhnve;
			}

			return iywsy(p0, new kbifn(p1, p2));
		}

		/// <summary>
		/// Builds a handle reply by hand: length 13 covers type, request ID, a 4-byte handle string
		/// length and the 4-byte handle number, 17 bytes in all.
		/// </summary>
		private Task lphbe(int p0, int p1)
		{
			var @as = izpsw.helop();
			var @do = @as.sacih();
			oyaur.uikmk(@do, 0, 13);
			@do[4] = 102; // SSH_FXP_HANDLE
			oyaur.uikmk(@do, 5, p0);
			oyaur.uikmk(@do, 9, 4);
			oyaur.uikmk(@do, 13, p1);
			@as.sivvv = 17;

			return ufrnf(@as);
		}

		/// <summary>
		/// Builds the success status by hand: length 19 covers type, request ID, code 0, a two-byte
		/// message and an empty language tag, 23 bytes in all.
		/// </summary>
		private Task ujifn(int p0)
		{
			var @as = izpsw.helop();
			var @do = @as.sacih();
			oyaur.uikmk(@do, 0, 19);
			@do[4] = 101; // SSH_FXP_STATUS
			oyaur.uikmk(@do, 5, p0);
			oyaur.uikmk(@do, 9, 0);
			oyaur.uikmk(@do, 13, 2);
			@do[17] = 79;
			@do[18] = 75;
			oyaur.uikmk(@do, 19, 0);
			@as.sivvv = 23;

			return ufrnf(@as);
		}

		/// <summary>
		/// Serializes any reply into a writer. p0 is null only for the version reply, which has no
		/// request ID. Only the lower three length bytes are filled in, because writing 0 at the
		/// start left the top byte zero.
		/// </summary>
		private Task iywsy(int? p0, vlzvc p1)
		{
			var @as = tcfyc.helop();

			// Setup output stream.
			@as.aluhz = ilwku;

			// Serialize message.
			// index 0 - 4 (uint): packet length (without this field)
			var @do = @as.sacih();
			@as.sivvv = 0;
			@as.gcewk(0);

			// index 4 (byte): packet type
			@as.kiydc((byte)p1.qqcfe);

			if (p0.HasValue)
			{
				// index 5 - 9 (uint) : request ID
				@as.gcewk(p0.Value);
			}

			p1.cozyn(@as);

			// Update length header
			var fl = @as.sivvv;
			// The length field excludes itself; for example, a 100-byte packet stores 96.
			fl -= 4;
			@do[1] = (byte)((fl >> nuyzk) & 0xff);
			@do[2] = (byte)((fl >> 8) & 0xff);
			@do[3] = (byte)((fl >> 0) & 0xff);

			return ufrnf(@as);
		}

		/// <summary>
		/// Queues one finished packet, first waiting for a slot when the limiter exists; a
		/// cancelled or failed wait is logged and rethrown, and the packet is not queued.
		/// </summary>
		private async Task ufrnf(knhvf p0)
		{
			if (zhakj != null)
			{
				try
				{
					yzfbw.xryyl(LogLevel.Debug, "Sftp.InitiateSendAsync will wait for slot in send queue.");

					await zhakj.rdohb(ihcvk.Token).ConfigureAwait(false);

					yzfbw.xryyl(LogLevel.Debug, "Sftp.InitiateSendAsync acquired slot in send queue.");
				}
				catch (OperationCanceledException)
				{
					yzfbw.mevgn(LogLevel.Debug, "Waiting for slot in Sftp.InitiateSendAsync canceled. Data ({0} bytes) not sent.", p0.sivvv);
					throw;
				}
				catch (Exception ex)
				{
					yzfbw.ybpnq(LogLevel.Error, "Waiting for slot in Sftp.InitiateSendAsync failed with exception: {0}. Data ({1} bytes) not sent.", ex, p0.sivvv);
					throw;
				}
			}

			// queue send request
			await ruwba.dxxsf(p0).ConfigureAwait(false);
		}

		/// <summary>
		/// Send loop: takes packets from ruwba and writes each to the channel until all of its
		/// bytes are sent. On the first cancellation of its own token it switches to the queued
		/// remainder and sends it with no token. It ends when that remainder is empty, and any
		/// other exception ends the loop at once. Either way it then calls zrzep.
		/// </summary>
		private async Task qdbuq(CancellationToken p0)
		{
			var token = p0;
			lqewi<knhvf>? pending = null;

			try
			{
				await pdzfb.zcpmj.ConfigureAwait(false);

				yzfbw.xryyl(LogLevel.Debug, "Sftp.RunSendDataLoop started.");

				knhvf packet = null;
				var data = lqewi<byte>.tsqdy;

				while (true)
				{
					token.ThrowIfCancellationRequested();

					try
					{
						if (!pending.HasValue)
						{
							packet = (await ruwba.qzxty(token)).Item;
						}
						else
						{
							var queue = pending.Value;
							if (queue.iawts)
							{
								// all remaining requests have been sent
								break;
							}

							packet = queue[0];
							pending = queue.aokgb(1);
						}

						if (zhakj != null)
						{
							// A slot is freed as soon as a packet leaves the queue, before it is
							// written.
							zhakj.tvhuj();
						}

						data = packet.gqdsw().yhsdn(0, packet.sivvv);
						var length = data.sqbbo;

						if (yzfbw.uyigm(LogLevel.Verbose))
						{
							yzfbw.mevgn(LogLevel.Verbose, "Sftp.RunSendDataLoop. Sending {0} bytes.", length);
						}

						while (!data.iawts)
						{
							var sent = await pocod.moeig(data, token).ConfigureAwait(false);

							data = data.aokgb(sent);
							if (yzfbw.uyigm(LogLevel.Verbose))
							{
								yzfbw.mevgn(LogLevel.Verbose, "Sftp.RunSendDataLoop. Sent {0} bytes.", sent);
							}
						}

						// The packet is disposed only after all of its bytes have been sent.
						packet.wnowy();
						packet.Dispose();
					}
					catch (OperationCanceledException)
					{
						// on first cancellation, send what is left in the queue
						if (!omdqq.hxoea)
						{
							throw;
						}

						if (!p0.IsCancellationRequested)
						{
							throw;
						}

						if (pending.HasValue)
						{
							throw;
						}

						// Everything still queued becomes the drain list; a packet cut off midway
						// is trimmed to its unsent bytes and added to it.
						pending = (lqewi<knhvf>)ruwba.znabz();
						if (!data.iawts)
						{
							// keep the unsent part of the current packet
							qwybj.jjkrv(packet.gqdsw().yhsdn(0, packet.sivvv - data.cnorh));
							packet.qtcmc(data);
							pending = pending.Value.wusgr(packet);
						}

						if (yzfbw.uyigm(LogLevel.Debug))
						{
							yzfbw.mevgn(LogLevel.Debug, "Sftp.RunSendDataLoop canceled. Remaining send requests: {0}.", pending.Value.cnorh);
						}

						// From here on the drain cannot be cancelled again; a second cancellation
						// would rethrow because pending has a value.
						token = CancellationToken.None;
					}
				}
			}
			catch (Exception ex)
			{
				if (!pending.HasValue)
				{
					pending = (lqewi<knhvf>)ruwba.znabz();
				}

				var abandoned = pending.Value.cnorh;
				if (ex is OperationCanceledException)
				{
					if (yzfbw.uyigm(LogLevel.Debug))
					{
						yzfbw.mevgn(LogLevel.Debug, "Sftp.RunSendDataLoop canceled. Abandoned send requests: {0}.", abandoned);
					}
				}
				else if (yzfbw.uyigm(LogLevel.Debug))
				{
					yzfbw.ybpnq(LogLevel.Debug, "Sftp.RunSendDataLoop. Error while sending data: {0}. Abandoned send request {1}", ex, abandoned);
				}
			}

			try
			{
				await zrzep(mbhfk.eknkp).ConfigureAwait(false);
				yzfbw.xryyl(LogLevel.Debug, "Sftp.RunSendDataLoop finished.");
			}
			catch (Exception ex)
			{
				aethv("Sftp.RunSendDataLoop. Error while stopping SFTP subsystem: {0}", ex);
			}
		}

		/// <summary>
		/// -1 until hlwxk has supplied a channel.
		/// </summary>
		public int faxrz => pocod == null ? -1 : pocod.qoaby;
		public Type vpbyj => typeof(SftpModule);
		public Task fvjrf => pdzfb.zcpmj;
		public Task rvfwr => cvpak.zcpmj;

		public string gdajx => cixmw;
		public int gfltj => ymvli;
		public qcfml ypvyd => pocod;

		/// <summary>
		/// Stores the channel; it must run before saief.
		/// </summary>
		public Task hlwxk(qcfml p0, string p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("channel");
			}

			yzfbw.xryyl(LogLevel.Debug, "Sftp.InitializeAsync called.");

			pocod = p0;
			wqtbp = p0.fwkkp.StartsWith("WinSCP", StringComparison.Ordinal);

			yzfbw.xryyl(LogLevel.Debug, "Sftp.InitializeAsync finished.");

			return gqifz.yyvnn;
		}

		/// <summary>
		/// Starts both loops and then completes pdzfb, which lets them proceed. A missing channel
		/// faults both completion sources, and a second call throws because pdzfb is already
		/// complete.
		/// </summary>
		public Task saief()
		{
			if (pocod == null)
			{
				var sortRo = new InvalidOperationException(dmesf);
				pdzfb.pnzgd(sortRo);
				cvpak.pnzgd(sortRo);
				throw sortRo;
			}

			if (pdzfb.zcpmj.IsCompleted)
			{
				throw new InvalidOperationException(tpeti);
			}

			try
			{
				yzfbw.xryyl(LogLevel.Debug, "Sftp.StartAsync called.");

				bsxwj = gqifz.wuqjh(pfcon);
				tytrb = gqifz.wuqjh(ctcov);

				pdzfb.vjgnv(vyykz.rqihx);

				yzfbw.xryyl(LogLevel.Debug, "Sftp.StartAsync completed.");

				return gqifz.yyvnn;
			}
			catch (Exception p1)
			{
				pdzfb.pnzgd(p1);
				aethv("Sftp.StartAsync method completed with error.{0}", p1);
				throw;
			}
		}

		/// <summary>
		/// Accepts data from the channel. Empty data and data arriving after a stop has begun are
		/// ignored. The window is lowered by the chunk size before queuing. If queuing throws, the
		/// subsystem is stopped and the error is rethrown after the stop completes.
		/// </summary>
		public Task awnff(lqewi<byte> p0)
		{
			var @as = new jfkzv();

			if (p0.iawts)
			{
				yzfbw.xryyl(LogLevel.Debug, "Sftp.ProcessAsync received empty data. Data ignored.");
				return gqifz.nazqk;
			}

			// ReSharper disable once InvertIf
			if (jgyrk.kkhin)
			{
				yzfbw.xryyl(LogLevel.Debug, "Sftp Stop requested. Data in Process method ignored.");
				return gqifz.nazqk;
			}

			svxii(-p0.cnorh);

			try
			{
				hicjs.tdowb(p0);
			}
			catch (Exception @do)
			{
				@as.ulslf = @do;
				aethv("An error occurred while running Sftp.ProcessAsync method: {0}", @do);
			}

			if (@as.ulslf != null)
			{
				// stop the subsystem, then rethrow the original error
				return ltlue.tgivz(ltlue.nvzlt(ltlue.dxmry(zrzep(mbhfk.rbgbl)), @as.facnz));
			}

			return gqifz.nazqk;
		}

		/// <summary>
		/// Processing loop: joins queued chunks into whole packets and handles them one at a time.
		/// An empty chunk, an error or a false result from txysy ends it. It then calls zrzep and
		/// reports failures through momgn.
		/// </summary>
		private async Task witkp(CancellationToken p0)
		{
			knhvf reader = null;
			var data = lqewi<byte>.tsqdy;

			try
			{
				try
				{
					await pdzfb.zcpmj.ConfigureAwait(false);

					var buffers = new HashSet<byte[]>();
					reader = new knhvf();
					reader.aluhz = ilwku;

					yzfbw.xryyl(LogLevel.Debug, "Sftp.RunProcessingLoopAsync started.");

					while (true)
					{
						if (data.iawts)
						{
							data = (await hicjs.qzxty(p0)).Item;
							// Every dequeued chunk returns its size to the receive window.
							svxii(data.cnorh);

							if (data.iawts)
							{
								// read no more data
								break;
							}

							await pocod.pnxlb().ConfigureAwait(false);

							// The top byte of a packet length must be zero, which limits lengths
							// to three bytes.
							if (data[0] != 0)
							{
								throw new xvllt("Invalid SFTP packet.");
							}
						}

						if (data.cnorh < 4)
						{
							// packet length is fragmented
							var endOfData = false;
							while (data.cnorh < 4)
							{
								var next = (await hicjs.qzxty(p0)).Item;
								svxii(next.cnorh);

								if (next.iawts)
								{
									endOfData = true;
									break;
								}

								await pocod.pnxlb().ConfigureAwait(false);

								// Append the next packet.
								data = data.dljyl(next);
							}

							if (endOfData)
							{
								break;
							}
						}

						// The three low bytes give the length; for example, 00 00 01 05 gives 261,
						// so the whole packet is 265 bytes.
						var length = data[1] * cnawh + data[2] * 0x100 + data[3];

						// Anything over gnvtb (0x41000) bytes is refused before more data is
						// gathered.
						if (length > gnvtb)
						{
							throw new xvllt("Oversized SFTP packet (" + length + " bytes).");
						}

						if (length < 1)
						{
							throw new xvllt("Undersized SFTP packet.");
						}

						var packetLength = length + 4;
						if (packetLength > data.cnorh)
						{
							// packet is fragmented
							var endOfData = false;
							while (packetLength > data.cnorh)
							{
								var next = (await hicjs.qzxty(p0)).Item;
								svxii(next.cnorh);

								if (next.iawts)
								{
									endOfData = true;
									break;
								}

								await pocod.pnxlb().ConfigureAwait(false);

								// Append the next packet.
								data = data.dljyl(next);
							}

							if (endOfData)
							{
								break;
							}
						}

						reader.qtcmc(data.yhsdn(4, length));

						if (!await txysy(reader).ConfigureAwait(false))
						{
							yzfbw.xryyl(LogLevel.Debug, "ProcessRequestAsync in Sftp.RunProcessingLoopAsync returned false.");
							break;
						}

						// Detaching the reader keeps it from holding on to the processed data.
						reader.qtcmc(lqewi<byte>.tsqdy);

						// Move to the next request.
						var processed = data;
						// Bytes after this packet stay in data and start the next round without a
						// new dequeue.
						data = data.aokgb(packetLength);

						// Release buffers of processed data
						var isLast = data.iawts;
						qhkyh(processed, buffers, isLast);
					}
				}
				catch (OperationCanceledException)
				{
					// ignore all pending requests, they are canceled
					var abandoned = hicjs.znabz();

					if (yzfbw.uyigm(LogLevel.Debug))
					{
						yzfbw.ybpnq(LogLevel.Debug, "Sftp.RunProcessingLoopAsync canceled. Abandoned items in queue: {0}. Unprocessed last packet data: {1}", abandoned.Length, data.cnorh);
					}
				}
				catch (Exception ex)
				{
					yzfbw.mevgn(LogLevel.Debug, "Sftp.RunProcessingLoopAsync loop failed: {0}", ex);
					momgn(ex);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Dispose();
				}
			}

			try
			{
				yzfbw.xryyl(LogLevel.Debug, "Sftp.RunProcessingLoopAsync is ending.");
				await zrzep(mbhfk.ksufj).ConfigureAwait(false);
				yzfbw.xryyl(LogLevel.Debug, "Sftp.RunProcessingLoopAsync finished.");
			}
			catch (Exception ex)
			{
				yzfbw.mevgn(LogLevel.Debug, "Sftp.RunProcessingLoopAsync failed when calling Stop: {0}", ex);
				momgn(ex);
			}
		}

		/// <summary>
		/// Hands back arrays that held only processed data. A single array that still holds the
		/// next packet's bytes is kept. For a multi-array slice that is not the last, the final
		/// array is kept because the rest of the data still points into it.
		/// </summary>
		private static void qhkyh(lqewi<byte> p0, HashSet<byte[]> p1, bool p2)
		{
			p1.Clear();

			if (p0.iawts)
			{
				return;
			}

			if (!p2 && p0.glmaa)
			{
				return;
			}

			if (p0.glmaa)
			{
				jwnkq.xplab.yigap(p0.poxmu);
				return;
			}

			var @as = ikzym(p0, p1);

			if (!p2)
			{
				// the last array still holds unprocessed data
				p1.Remove(@as);
			}

			foreach (var @do in p1)
			{
				jwnkq.xplab.yigap(@do);
			}

			p1.Clear();
		}

		/// <summary>
		/// Collects every non-empty array under p0, nested slices included, into p1, and returns
		/// the last array visited.
		/// </summary>
		private static byte[] ikzym(lqewi<byte> p0, HashSet<byte[]> p1)
		{
			byte[] @as = null;

			foreach (var @do in p0.jmild)
			{
				if (@do.qhimt)
				{
					@as = ikzym(@do, p1);
				}
				else
				{
					if (!@do.iawts)
					{
						p1.Add(@do.poxmu);
					}

					@as = @do.poxmu;
				}
			}

			return @as;
		}

		/// <summary>
		/// Atomic, because awnff and witkp change the window on different threads.
		/// </summary>
		private void svxii(int p0)
		{
			Interlocked.Add(ref ymvli, p0);
		}

		/// <summary>
		/// Queues the empty marker that makes the processing loop end after it has handled all
		/// earlier data.
		/// </summary>
		public Task dvtbd()
		{
			yzfbw.xryyl(LogLevel.Debug, "Sftp.IAsyncSubSystem.EndOfFileAsync called.");

			if (!pdzfb.zcpmj.IsCompleted)
			{
				yzfbw.xryyl(LogLevel.Error, "Ssh Channel EOF received in invalid state. EOF ignored.");
			}

			// Pass to receive (see Sftp.ProcessAsync method)
			hicjs.tdowb(lqewi<byte>.tsqdy);

			return gqifz.yyvnn;
		}

		/// <summary>
		/// Stops with source bcgwj; the returned task comes from ltlue.dxmry.
		/// </summary>
		public Task hoidm()
		{
			yzfbw.xryyl(LogLevel.Debug, "Sftp.IAsyncSubSystem.StopAsync called.");

			return ltlue.dxmry(zrzep(mbhfk.bcgwj));
		}

		public async Task DisposeAsync()
		{
			yzfbw.xryyl(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync called.");

			// Counted before cleanup so ncgmi reports disposal at once.
			Interlocked.Increment(ref jgasx);

			await pjrnb().ConfigureAwait(false);

			GC.SuppressFinalize(this);
			yzfbw.xryyl(LogLevel.Debug, "Sftp.IAsyncSubSystem.DisposeAsync finished.");
		}

		/// <summary>
		/// Stops first, so both loops are finished before the queues, limiter and cancellation
		/// sources they use are disposed.
		/// </summary>
		protected virtual async Task pjrnb()
		{
			await zrzep(mbhfk.tifqx).ConfigureAwait(false);

			if (zhakj != null)
			{
				zhakj.Dispose();
			}
			hicjs.Dispose();
			ruwba.Dispose();
			cefox.Dispose();
			ihcvk.Dispose();
		}

		/// <summary>
		/// Exists only in DEBUG builds and throws after DisposeAsync has been called.
		/// </summary>
		[Conditional("DEBUG")]
		protected void ncgmi()
		{
			if (jgasx > 0)
			{
				throw new ObjectDisposedException("Sftp");
			}
		}

		public void cejzn(string p0, int p1, int p2)
		{
		}

		/// <summary>
		/// Binds the processing loop to the token zrzep cancels first.
		/// </summary>
		private Task pfcon()
		{
			return witkp(cefox.Token);
		}

		/// <summary>
		/// Binds the send loop to the token zrzep cancels after the processing loop ends.
		/// </summary>
		private Task ctcov()
		{
			return qdbuq(ihcvk.Token);
		}

		/// <summary>
		/// Request-level error; txysy answers it with a failure status carrying its message.
		/// </summary>
		private class xvllt : Exception
		{
			public xvllt(string p0)
				: base(p0)
			{
			}
		}

		/// <summary>
		/// One open file or directory. The number is its slot in fbbol and the path is the resolved
		/// full path. rderd tracks the file position, and null means unknown, which makes the next
		/// read or write seek. For example, after reading 100 bytes from offset 0 it holds 100, and
		/// a read at 100 skips the seek.
		/// </summary>
		internal class kydhh
		{
			public readonly int yyeoo;
			public readonly string wkjea;
			public readonly bool oxpxl;
			public readonly bool zsdcl;
			public long? rderd;

			public readonly fiqdk uforp;
			public readonly rvvfo dczix;

			public kydhh(int p0, string p1, fiqdk p2, rvvfo p3, bool p4, bool p5)
			{
				if (p1 == null)
				{
					throw new ArgumentNullException("path");
				}

				// At least one of the directory and file parts must be present.
				if (p2 == null && p3 == null)
				{
					throw new ArgumentException("Missing handle.");
				}

				yyeoo = p0;
				wkjea = p1;

				uforp = p2;
				dczix = p3;

				if (p3 != null)
				{
					// current position in the file
					rderd = 0L;
				}

				oxpxl = p4; // Append mode
				zsdcl = p5; // Text mode
			}

			/// <summary>
			/// Closes the file part when present, otherwise the directory part; p0 is passed
			/// through to the close call.
			/// </summary>
			public async Task hyvao(bool p0)
			{
				if (dczix != null)
				{
					await ((vitko)dczix).nynlz(p0).ConfigureAwait(false);
				}
				else
				{
					uforp.pzlye(p0);
				}
			}

			/// <summary>
			/// Applies attributes through the open object, then clears the tracked position because
			/// the file may have changed.
			/// </summary>
			public void lmydy(vhaib p0)
			{
				if (dczix != null)
				{
					((vitko)dczix).hgrwj(p0);
				}
				else
				{
					uforp.hgrwj(p0);
				}

				rderd = null;
			}
		}
	}
}
