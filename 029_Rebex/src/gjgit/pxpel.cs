/*
 * An rcgbz state of kind sywxm.hodmk with nothing beyond base construction.
 */
namespace gjgit
{
	internal class pxpel : rcgbz
	{
		public pxpel(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.hodmk)
		{
		}
	}

}
