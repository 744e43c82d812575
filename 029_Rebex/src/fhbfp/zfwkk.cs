/*
 * After the base handling of a dxfqe message, the next state is chosen from the message's qokdc
 * result. If any njymw item has fadbv.tjobb.bknmf equal to ibygk.skgbk, the next state is
 * qdjwr.dxynz, the identifier toypz uses. Otherwise it is qdjwr.pcjyb.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace fhbfp
{
	/// <summary>
	/// State which waits for the first Change Cipher Spec message.
	/// </summary>
	internal class zfwkk : wlsfq
	{
		public zfwkk(qcbiy handshakeConnectionStateFactory, ivomw messageSerializer, wlsfq previousState)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.jkykk)
		{
		}

		protected override jkzgq<faldo> zhwas(dxfqe message)
		{
			// The new faldo carries the njymw from the base result, not from message.qokdc.
			return zqtpm.enjom(base.zhwas(message), _ => determineNextState(message), (result, nextState) => new faldo(nextState, result.njymw));
		}

		private jkzgq<icxvt> determineNextState(dxfqe message)
		{
			var result = message.qokdc.kyopb();
			if (result.njymw.gfkbm(item => item.fadbv.tjobb.bknmf == ibygk.skgbk))
			{
				return zqtpm.jxuvl(lfuvg.dcrpk(this, qdjwr.dxynz, weybc));
			}
			return zqtpm.jxuvl(lfuvg.dcrpk(this, qdjwr.pcjyb, weybc));
		}
	}
}
