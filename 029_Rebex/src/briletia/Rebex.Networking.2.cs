/*
 * Builds three delegate stages for a handshake pipeline; each stage takes the previous call's
 * state and returns a new state paired with a result through wekcr. The gcqal stage pulls messages
 * out of buffered bytes with a factory and logs each one. The mbvsf stage converts one message
 * against a state context, checks the move with a matcher, and keeps converting what each step
 * yields. The ydgaa stage writes a converted state's records to a stream. A glppx object carried
 * between its calls makes sure at most one ChangeCipherSpec is written and a flush happens only
 * when the token changes.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Net.Sockets;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Buffers;

namespace briletia
{
	internal static class gcqal
	{
		/// <summary>
		/// Both arguments are checked when the delegate is built, not on its first call. The
		/// delegate calls state.edelq when the remaining buffer of the last parse result is not
		/// mtkwa.
		/// </summary>
		public static Func<acwoy, uosie<gzzfl>, gnnjb, vgxha<uosie<gzzfl>, kiorn<gzzfl>>> ekhlf(nafcz factory, bswub loggerContext)
		{
			if (factory == null)
			{
				throw new ArgumentNullException(global::fb.fq(52014));
			}
			if (loggerContext == null)
			{
				throw new ArgumentNullException(global::fb.fq(57942));
			}
			return delegate (acwoy state, uosie<gzzfl> dataSource, gnnjb context)
			{
				gcqal.ParsedMessages parsed = gcqal.ParseMessages(factory, dataSource, state, context, loggerContext);
				uosie<gzzfl> item = parsed.LastResult;
				if (!item.mheny.mtkwa)
				{
					state.edelq();
				}
				return wekcr.yxykf<kiorn<gzzfl>, uosie<gzzfl>>(item, parsed.Messages);
			};
		}

		/// <summary>
		/// The hftyj branch always yields true; otherwise wlcae must be ndnrt.yxrqp and klsqx must
		/// be lppzy.anxmu.
		/// </summary>
		public static bool cgkea(kiorn<acwoy> result, gnnjb context)
		{
			return result.ftwsg((hftyj _) => true, (acwoy state) => state.wlcae == ndnrt.yxrqp && state.klsqx == lppzy.anxmu);
		}

		/// <summary>
		/// When current carries a pending fjbju value, the factory resumes through kfwnl; otherwise
		/// it starts fresh with ajeya. Parsing stops on the first call that yields no message, on
		/// an empty buffer, or on a message whose zlmug is present. The final current is returned
		/// so the caller sees what was left over.
		/// </summary>
		private static gcqal.ParsedMessages ParseMessages(nafcz factory, uosie<gzzfl> dataSource, acwoy state, gnnjb context, bswub loggerContext)
		{
			List<kiorn<gzzfl>> list = new List<kiorn<gzzfl>>();
			uosie<gzzfl> current = dataSource;
			// Leftover bytes in the incoming source are combined with state.islff through
			// nytcb.zowrs; with none, islff is used alone.
			ekhih<byte> buffer = gcqal.GetInputBuffer(state, current);
			bool stop = false;
			bool parsed;
			do
			{
				oyrcz<qiumx> pending = current.fjbju;
				current = pending.lnbhc ? factory.kfwnl(buffer, pending.scozr()) : factory.ajeya(buffer);
				parsed = false;
				oyrcz<gzzfl> message = current.vlzmu;
				if (message.lnbhc)
				{
					gzzfl extension = message.scozr();
					gcqal.LogMessage(loggerContext, extension);
					list.Add(extension);
					stop = extension.zlmug().lnbhc;
					// The pending value is cleared after each parsed message, so the next round
					// starts with ajeya on the remaining bytes.
					current = new uosie<gzzfl>(oyrcz<qiumx>.fjkmq, current.mheny);
					parsed = true;
				}
				buffer = current.mheny;
			}
			while (parsed && !buffer.mtkwa && !stop);
			// With no message, a single ngshn.bapgv entry is returned so callers always get one.
			// With three messages, fhmra receives 2.
			int num = list.Count;
			if (list.Count == 0)
			{
				list.Add(ngshn.bapgv);
			}
			else if (num > 1)
			{
				context.mxviq.fhmra(num - 1);
			}
			return new gcqal.ParsedMessages(list, current);
		}

		private static void LogMessage(bswub context, gzzfl extension)
		{
			// The Debug check comes first so pfmxh is computed only when Debug output is enabled.
			// The Verbose entry is passed to umvjh with no such check.
			if (gfwws.mgdus(context, jgygo.Debug))
			{
				gfwws.umvjh(context, jgygo.Debug, global::fb.fq(24543), global::fb.fq(52495), extension.pfmxh());
			}
			gfwws.umvjh(context, jgygo.Verbose, global::fb.fq(24543), global::fb.fq(52213), extension);
		}

		private static ekhih<byte> GetInputBuffer(acwoy state, uosie<gzzfl> msg)
		{
			ekhih<byte> mheny = msg.mheny;
			if (!mheny.mtkwa)
			{
				return nytcb.zowrs<byte>(msg.mheny, state.islff);
			}
			return state.islff;
		}

		private struct ParsedMessages
		{
			public ParsedMessages(IEnumerable<kiorn<gzzfl>> messages, uosie<gzzfl> lastResult)
			{
				this = default(gcqal.ParsedMessages);
				this.Messages = messages;
				this.LastResult = lastResult;
			}

			public IEnumerable<kiorn<gzzfl>> Messages { get; private set; }

			public uosie<gzzfl> LastResult { get; private set; }
		}
	}
}
namespace briletia
{
	internal static class mbvsf
	{
		/// <summary>
		/// The null checks and a probe conversion of hnouk.pqiwg run at construction. If that probe
		/// reports hghow, an ArgumentException carrying rtijm.debhr is thrown.
		/// </summary>
		public static Func<gzzfl, tiwdt, vgxha<tiwdt, kiorn<ynaap>>> nastt(tiwdt conversionContext, rgetr transitionController, nqyiy matcher)
		{
			if (conversionContext == null)
			{
				throw new ArgumentNullException(global::fb.fq(52712));
			}
			if (matcher == null)
			{
				throw new ArgumentNullException(global::fb.fq(52703));
			}
			kiorn<ynaap> kiorn = conversionContext.hglsb(hnouk.pqiwg);
			if (kiorn.hghow)
			{
				throw new ArgumentException(global::fb.fq(52712), kiorn.rtijm.debhr);
			}
			return delegate (gzzfl msg, tiwdt before)
			{
				// A null before means the first call, so it starts from conversionContext.
				tiwdt current = before ?? conversionContext;
				oyrcz<gzzfl> pending = msg;
				kiorn<ynaap> result = mbvsf.NoResult;
				// Example: a message in state A converts to target B and the matcher allows it.
				// The converted value is wrapped in hnouk, current becomes B, and the next pass
				// converts it in B. The loop ends once nothing is pending or result.wtfxr is
				// false.
				for (;;)
				{
					gzzfl message = pending.scozr();
					result = message.jwuar(current);
					if (result.hghow)
					{
						current = mbvsf.EnterFailureState(result.rtijm, transitionController, current);
					}
					else
					{
						ynaap converted = result.mptgp;
						tiwdt target = converted.qkezx;
						// A conversion whose target is not allowed by the matcher becomes a
						// transition error, and the session moves to the failure state from the
						// current state, not from the target.
						if (!matcher.wcigx(current, target, message))
						{
							result = mbvsf.CreateTransitionError(current, target, message);
							current = mbvsf.EnterFailureState(result.rtijm, transitionController, current);
						}
						else if (!target.Equals(current))
						{
							pending = new hnouk(converted);
							current = target;
						}
						else
						{
							// When the state is unchanged, a first record whose hdadn is rnhpn is
							// processed next; otherwise nothing is left pending.
							aqyoe<fxpkk> records = converted.ntyzv;
							if (records.kgfar && records.oiqjc.hdadn.rnhpn)
							{
								pending = records.oiqjc.hdadn;
								current = target;
							}
							else
							{
								pending = oyrcz<gzzfl>.fjkmq;
								current = target;
							}
						}
					}
					if (!pending.lnbhc || !result.wtfxr)
					{
						break;
					}
				}
				return wekcr.ruhni<kiorn<ynaap>, tiwdt>(current, result);
			};
		}

		/// <summary>
		/// Acts only when mgcvu is neither gzrat nor tsfmm, so a second failure does not transition
		/// again. mmksr equal to wolqs.qxovm selects tsfmm, and any other value selects gzrat. The
		/// new state is then given an hnouk wrapping a fresh ynaap of itself.
		/// </summary>
		private static tiwdt EnterFailureState(hftyj exception, rgetr transitionController, tiwdt convertersAfter)
		{
			if (convertersAfter.mgcvu != ruglc.gzrat && convertersAfter.mgcvu != ruglc.tsfmm)
			{
				if (convertersAfter.mmksr != wolqs.qxovm)
				{
					convertersAfter = transitionController.bezma(convertersAfter, ruglc.gzrat);
				}
				else
				{
					convertersAfter = transitionController.bezma(convertersAfter, ruglc.tsfmm);
				}
				convertersAfter.hglsb(new hnouk(new ynaap(convertersAfter)));
			}
			return convertersAfter;
		}

		/// <summary>
		/// The hftyj branch yields true; otherwise kkiex.cmlkj must differ from ccgmz.bgkgz.
		/// </summary>
		public static bool gyomj(kiorn<gzzfl> result, gnnjb context)
		{
			return result.ftwsg((hftyj _) => true, (gzzfl Message) => Message.kkiex.cmlkj != ccgmz.bgkgz);
		}

		private static kiorn<ynaap> CreateTransitionError(tiwdt before, tiwdt converted, gzzfl message)
		{
			return ninyk.ftdzg<ynaap>(hftyj.vjpfv(new fdkzx(abihk.qrmqj(global::fb.fq(52671), before.mgcvu, converted.mgcvu, message.pfmxh()))));
		}

		public const string vfmld = "Handshake transition is not allowed: Initial state {0} - target state {1} - message {2}.";

		/// <summary>
		/// Only a seed value; the loop body assigns result before it is first tested.
		/// </summary>
		private static readonly kiorn<ynaap> NoResult = new kiorn<ynaap>(hftyj.vjpfv(oyrcz<Exception>.fjkmq));
	}
}
namespace briletia
{
	internal static class ydgaa
	{
		public static Func<ynaap, ydgaa.glppx, vgxha<ydgaa.glppx, kiorn<ynaap>>> upvsk(zvxfj stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(global::fb.fq(52822));
			}
			return delegate (ynaap state, ydgaa.glppx c)
			{
				// On the first call c is null and a new glppx is made; later calls reuse it. The
				// task list is cleared, so it holds only this call's writes.
				ydgaa.glppx coordination = c ?? new ydgaa.glppx();
				List<Task> tasks = coordination.ekkfz;
				tasks.Clear();
				bool flush = ydgaa.IsChanged(state.ckyxp, coordination.qxaox);
				aqyoe<fxpkk> ntyzv = state.ntyzv;
				int count = ntyzv.ohhnn;
				// Records whose hdadn is rnhpn are skipped. Example: three records and a changed
				// token: records 0 and 1 get an empty token, record 2 gets ckyxp, and no gnaqc
				// follows. If record 2 is skipped, flush stays true and gnaqc runs instead.
				for (int i = 0; i < count; i++)
				{
					aqyoe<fxpkk> records = state.ntyzv;
					fxpkk record = records[i];
					if (!record.hdadn.rnhpn)
					{
						oyrcz<xfilg> wuzom = record.wuzom;
						record.xllkx();
						gzzfl hdadn = record.hdadn;
						bool isLast = ydgaa.IsLast(count, i);
						oyrcz<xfilg> cancellationToken = (isLast && flush) ? state.ckyxp : oyrcz<xfilg>.fjkmq;
						ydgaa.SendChangeCipherSpec(stream, coordination);
						// The last argument is true only for the first record written over the
						// coordination's lifetime.
						Task<int> item = stream.wxsce(new myrmt(hdadn.xkvwz, lppzy.Handshake, record, !coordination.cgsvq), wuzom, cancellationToken);
						coordination.ekkfz.Add(item);
						coordination.cgsvq = true;
						if (isLast)
						{
							flush = false;
						}
					}
				}
				if (flush)
				{
					Task item2 = stream.gnaqc(state.ckyxp);
					coordination.ekkfz.Add(item2);
				}
				// Stored so the next call flushes only if the token has changed.
				coordination.qxaox = state.ckyxp;
				return wekcr.ruhni<kiorn<ynaap>, ydgaa.glppx>(coordination, ninyk.vegoy<ynaap>(state));
			};
		}

		/// <summary>
		/// cjmmk holds only after one record was written and before a ChangeCipherSpec was sent. So
		/// it is sent once, just before the second record.
		/// </summary>
		private static void SendChangeCipherSpec(zvxfj stream, ydgaa.glppx coordination)
		{
			if (!coordination.cjmmk())
			{
				return;
			}
			Task<int> value = stream.wxsce(new myrmt(qmohn.lytzc.anhon, lppzy.ChangeCipherSpec), oyrcz<xfilg>.fjkmq, oyrcz<xfilg>.fjkmq);
			coordination.ekkfz.Add(value);
			coordination.lgwxn = true;
		}

		private static bool IsChanged(oyrcz<xfilg> current, oyrcz<xfilg> previous)
		{
			return !current.rqbeb(previous);
		}

		private static bool IsLast(int count, int index)
		{
			return index == count - 1;
		}

		/// <summary>
		/// Shared across calls of one delegate and not thread-guarded. qxaox is the last token,
		/// cgsvq marks a written record, lgwxn marks a sent ChangeCipherSpec, and ekkfz collects
		/// the latest call's tasks.
		/// </summary>
		public class glppx
		{
			public oyrcz<xfilg> qxaox { get; set; }

			public bool cgsvq { get; set; }

			public bool lgwxn { get; set; }

			public bool cjmmk()
			{
				return !this.lgwxn && this.cgsvq;
			}

			public List<Task> ekkfz { get; set; }

			public glppx()
			{
				this.cgsvq = false;
				this.qxaox = oyrcz<xfilg>.fjkmq;
				this.lgwxn = false;
				this.ekkfz = new List<Task>(8);
			}

			private const int InitialCapacity = 8;
		}
	}
}
