/*
 * Validates each received record against the handshake state and the previous record. gumgv
 * returns a step function that passes an earlier error through. Otherwise it runs the
 * application-data, ChangeCipherSpec and interleaving checks in that order, chained with
 * msnqk.hltvt, and stores the current record as the state the next call compares against.
 * handshakeTaskFunc is invoked inside each check, so the task's completion is read when the record
 * is validated, not when the step is built.
 */
using System;
using Rebex;
namespace swhhl
{
	internal static class actls
	{
		public const string gimpz = "ChangeCipherSpec record is not allowed.";

		public const string fnsfp = "Handshake messages must not be interleaved with other record types.";

		public const string oeoje = "Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.";

		private static readonly jfpio<lvhqj, mrdfz<smsua>, psikz<lvhqj>> appDataValidator = new jfpio<lvhqj, mrdfz<smsua>, psikz<lvhqj>>(actls.propagationOfTheAppDataAllowed);

		private static readonly jfpio<lvhqj, mrdfz<smsua>, psikz<lvhqj>> changeCipherSpecValidator = new jfpio<lvhqj, mrdfz<smsua>, psikz<lvhqj>>(actls.changeCipherSpecDataAllowed);

		private static readonly jfpio<lvhqj, lvhqj, psikz<lvhqj>> interleavingValidator = new jfpio<lvhqj, lvhqj, psikz<lvhqj>>(actls.isNotHandshakeRecordInterleavedWithOtherProtocolRecord);

		public static vsckm<psikz<lvhqj>, lvhqj, sdecp, mqfmi<lvhqj, psikz<lvhqj>>> gumgv(mrdfz<smsua> handshakeTaskFunc)
		{
			if (handshakeTaskFunc == null)
			{
				throw new ArgumentNullException("handshakeTaskFunc");
			}
			// ir holds the outcome of the previous stage and rstate the record accepted before it;
			// when ir.uwajv is set, ir is returned with rstate unchanged, so the interleaving
			// check keeps comparing against the earlier record.
			return delegate(psikz<lvhqj> ir, lvhqj rstate, sdecp ct)
			{
				if (ir.uwajv)
				{
					return rdpsx.padei<psikz<lvhqj>, lvhqj>(rstate, ir);
				}
				psikz<lvhqj> item = msnqk.hltvt<lvhqj, lvhqj, lvhqj>(msnqk.hltvt<lvhqj, mrdfz<smsua>, lvhqj>(actls.appDataValidator.Invoke(ir.tyzxh, handshakeTaskFunc), actls.changeCipherSpecValidator, handshakeTaskFunc), actls.interleavingValidator, rstate);
				return rdpsx.padei<psikz<lvhqj>, lvhqj>(ir.tyzxh, item);
			};
		}

		/// <summary>
		/// Yields true for an error outcome and, for a record, only when its zcrvx equals
		/// inafa.fpsso.
		/// </summary>
		public static bool eoiqf(psikz<lvhqj> p0, sdecp ct)
		{
			return p0.tagnz<bool>((qmxym p1) => true, (lvhqj p2) => p2.zcrvx == inafa.fpsso);
		}

		private static psikz<lvhqj> changeCipherSpecDataAllowed(lvhqj p0, mrdfz<smsua> p1)
		{
			smsua smsua = p1.Invoke();
			// Rejects a ybjnd record once spkxz is true or the handshake task has completed; spkxz
			// must hold a value here, since reading .Value on an empty nullable throws.
			if (p0.eyonq == fttpd.ybjnd && (p0.spkxz.Value || smsua.IsCompleted))
			{
				return qmxym.ltlms("RecordValidatorNode/changeCipherSpecDataAllowed - ChangeCipherSpec record is not allowed.");
			}
			return p0;
		}

		private static psikz<lvhqj> isNotHandshakeRecordInterleavedWithOtherProtocolRecord(lvhqj p0, lvhqj p1)
		{
			// A null previous record, as on the first call, passes; after a record with yhnws set,
			// only a ubvec record is accepted.
			if (p1 != null && p1.yhnws && p0.eyonq != fttpd.ubvec)
			{
				return qmxym.ltlms("RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - Handshake messages must not be interleaved with other record types.");
			}
			return p0;
		}

		private static psikz<lvhqj> propagationOfTheAppDataAllowed(lvhqj p0, mrdfz<smsua> p1)
		{
			smsua smsua = p1.Invoke();
			// Accepts a wfclx record only when the handshake task is complete and spkxz is true;
			// for example, a completed task with spkxz false still fails.
			if (p0.eyonq == fttpd.wfclx && (!smsua.IsCompleted || !p0.spkxz.Value))
			{
				return qmxym.ltlms("RecordValidatorNode/propagationOfTheAppDataAllowed  - Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.");
			}
			return p0;
		}
	}
}
