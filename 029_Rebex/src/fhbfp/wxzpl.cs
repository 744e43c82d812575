/*
 * Handles the client's EndOfEarlyData step and then moves to the state that may send Finished,
 * qdjwr.dqeed. It inherits Finished handling from mbreb and passes a wfody state id to it.
 */
namespace fhbfp
{
	using System.Diagnostics.CodeAnalysis;
	using qralb;
	using Rebex.Net;
	using Rebex;

	internal class wxzpl : mbreb
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="wxzpl"/> class.
		/// </summary>
		public wxzpl(qcbiy handshakeConnectionStateFactory, ivomw handshakeSerializer, wlsfq previousState)
			: base(handshakeConnectionStateFactory, previousState, handshakeSerializer, qdjwr.wfody)
		{
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> axiyq(crmfn endOfEarlyDataMessage)
		{
			// wvipa.mzphi, zfpkw and xorpx run in that order. pxcec follows, and the next state
			// comes last; each result is kept in nested tuples, and only the new state goes into
			// faldo.
			return zqtpm.txskd(
				zqtpm.enjom(
					zqtpm.enjom(
						zqtpm.enjom(
							wvipa.mzphi(endOfEarlyDataMessage),
							first =>
								wvipa.zfpkw(endOfEarlyDataMessage),
							(first, second) => new xfaxq<dduwn, dduwn>(first, second)),
						pair =>
							wvipa.xorpx(endOfEarlyDataMessage),
						(pair, third) => new hulks<xfaxq<dduwn, dduwn>, dduwn>(pair, third)),
					tuple => pxcec(endOfEarlyDataMessage),
					(tuple, publicBody) => new stqfl<hulks<xfaxq<dduwn, dduwn>, dduwn>, olgyb>(tuple, publicBody))
					.txskd(tuple => new ukldf<stqfl<hulks<xfaxq<dduwn, dduwn>, dduwn>, olgyb>, icxvt>(tuple, lfuvg.dcrpk(this, qdjwr.dqeed, weybc))),
				tuple =>
				new faldo(tuple.iqsnk)
			);
		}
	}
}
