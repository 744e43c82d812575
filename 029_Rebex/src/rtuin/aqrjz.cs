/*
 * Handshake state that, in iilqr, takes two odtwp values from etmzs and one zldxg from xozyq for
 * the same message. It groups them as ((first, second), third), attaches a following state with id
 * vxtin, and returns a gpzho built from that grouping.
 */
namespace rtuin
{
	internal class aqrjz : cmwcs
	{
		/// <summary>
		/// Conversion delegate created on the first iilqr call and reused by later calls on any
		/// instance.
		/// </summary>
		private static gwgvz<zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>, gpzho> toHandshakeResult;

		/// <summary>
		/// Passes xmcvu as the state id in place of the vxtin default of cmwcs, and reorders the
		/// arguments to match that base constructor.
		/// </summary>
		public aqrjz(txvxu handshakeConnectionStateFactory, mwmrq handshakeSerializer, wvlcx previousState)
			: base(handshakeConnectionStateFactory, previousState, handshakeSerializer, emvfm.xmcvu)
		{
		}

		protected override slddj<gpzho> iilqr(abedq message)
		{
			// Each inner lambda discards the value handed to it and reads from message again, so
			// the nesting decides how results are grouped, not what each step reads.
			return yzfbq.gcdwx<zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>, gpzho>(
				yzfbq.gcdwx<zhcmu<hbszl<odtwp, odtwp>, zldxg>, zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>>(
					yzfbq.lnzvh<hbszl<odtwp, odtwp>, zldxg, zhcmu<hbszl<odtwp, odtwp>, zldxg>>(
						yzfbq.lnzvh<odtwp, odtwp, hbszl<odtwp, odtwp>>(
							etmzs.deomo(message),
							new gwgvz<odtwp, slddj<odtwp>>(ignored => etmzs.enhcs(message)),
							(odtwp first, odtwp second) => new hbszl<odtwp, odtwp>(first, second)),
						new gwgvz<hbszl<odtwp, odtwp>, slddj<zldxg>>(ignored => xozyq(message)),
						(hbszl<odtwp, odtwp> first, zldxg second) => new zhcmu<hbszl<odtwp, odtwp>, zldxg>(first, second)),
					new gwgvz<zhcmu<hbszl<odtwp, odtwp>, zldxg>, zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>>(AttachFollowingState)),
				toHandshakeResult ?? (toHandshakeResult = new gwgvz<zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>, gpzho>(ToHandshakeResult)));
		}

		private zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr> AttachFollowingState(zhcmu<hbszl<odtwp, odtwp>, zldxg> messages)
		{
			// The new state is built by isjja.cjrqv for id vxtin, the same id cmwcs uses by
			// default.
			return new zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr>(messages, isjja.cjrqv(this, emvfm.vxtin, etnaq));
		}

		private static gpzho ToHandshakeResult(zpyjr<zhcmu<hbszl<odtwp, odtwp>, zldxg>, oxnqr> transition)
		{
			return new gpzho(transition.jgsia);
		}
	}
}
