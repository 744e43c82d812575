/*
 * Handshake state that adds nothing to rcgbz beyond fixing its state id to sywxm.hodmk.
 */
namespace gjgit
{
	internal class tzpss : rcgbz
	{
		public tzpss(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.hodmk)
		{
		}
	}
}
