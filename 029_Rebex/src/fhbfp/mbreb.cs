namespace fhbfp
{
	using qralb;
	using tottr;
	using Rebex.Net;

	/// <summary>
	/// Base class for states that may send Finished message
	/// </summary>
	internal class mbreb : wlsfq
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="mbreb"/> class.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">Handshake connection state factory</param>
		/// <param name="previousState">Previous handshake connection state</param>
		/// <param name="handshakeSerializer">Handshake serializer</param>
		/// <param name="currentStateId">Current state identifier</param>
		public mbreb(qcbiy handshakeConnectionStateFactory, wlsfq previousState, ivomw handshakeSerializer, qdjwr currentStateId = qdjwr.dqeed)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, currentStateId)
		{
		}

		/// <inheritdoc/>
		protected override jkzgq<faldo> tsqjg(agmaq finishedMessage)
		{
			// Only after the Finished message serializes successfully is the next state made, with
			// the state identifier passed here.
			return zqtpm.txskd(pxcec(finishedMessage), publicBody => new kivmq<olgyb, icxvt>(publicBody, lfuvg.dcrpk(this, qdjwr.emdur, weybc))).txskd(tuple =>
				new faldo(tuple.ojxfr));
		}
	}
}
