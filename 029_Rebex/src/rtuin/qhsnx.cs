/*
 * Handshake state with id wnvpt that only forwards its constructor arguments.
 */
namespace rtuin
{
	internal class qhsnx : wvlcx
	{
		public qhsnx(txvxu handshakeConnectionStateFactory, wvlcx previousState, mwmrq handshakeSerializer)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, emvfm.wnvpt)
		{
		}
	}
}
