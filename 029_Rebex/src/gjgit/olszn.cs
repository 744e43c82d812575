/*
 * Handshake state derived from rcgbz with tag sywxm.ztkhu; its bwwyc override simply returns the
 * base result.
 */
using Rebex;

namespace gjgit
{
	internal class olszn : rcgbz
	{
		public olszn(xjgfq handshakeConnectionStateFactory, kjmln messageSerializer, rcgbz previousState) : base(handshakeConnectionStateFactory, messageSerializer, previousState, sywxm.ztkhu)
		{
		}

		protected override ovpwz<ojljc> bwwyc(wowzc p0)
		{
			return base.bwwyc(p0);
		}
	}
}
