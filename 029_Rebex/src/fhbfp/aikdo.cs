/*
 * Handles two incoming message kinds for one handshake state. An rnbcj goes through pxcec, its
 * sqnhq is stored in ykufu, and the next faldo wraps this same state. A ttqoz goes through pxcec
 * and moves to the existing scpgz state whose vjjvd is qdjwr.hbofc, or to one created by
 * lfuvg.dcrpk when none exists. SingleOrDefault throws if two such states exist. aylel calls rphzu
 * before it stores its argument in ladkt.
 */
using System.Linq;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace fhbfp
{
	/// <summary>
	/// State which waits for the Server Hello messages.
	/// </summary>
	internal class aikdo : wlsfq
	{
		public aikdo(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, int tlsConnectionId)
			: base(handshakeConnectionStateFactory, messageSerializer, pfisp.hrrlk, qdjwr.zxfed, tlsConnectionId, brdwg<oiyon>.oprlr)
		{
		}

		protected override jkzgq<faldo> rohxa(rnbcj message)
		{
			return zqtpm.enjom(pxcec(message), (olgyb result) => rememberMessage(message.sqnhq), (result, done) => new faldo(this));
		}

		private jkzgq<dduwn> rememberMessage(csvag message)
		{
			ykufu = message;
			return dduwn.atgxi;
		}

		protected override jkzgq<faldo> ftpnb(ttqoz message)
		{
			return zqtpm.txskd(zqtpm.txskd(zqtpm.txskd(pxcec(message), (olgyb result) => new asrzc<olgyb, icxvt>(result, scpgz.SingleOrDefault((icxvt state) => state.vjjvd == qdjwr.hbofc))), (asrzc<olgyb, icxvt> pair) => new kapmo<asrzc<olgyb, icxvt>, icxvt>(pair, pair.nhdrl ?? lfuvg.dcrpk(this, qdjwr.hbofc, weybc))), (kapmo<asrzc<olgyb, icxvt>, icxvt> step) => new faldo(step.vcmyo));
		}

		public void aylel(int p0)
		{
			rphzu();
			ladkt = p0;
		}
	}
}
