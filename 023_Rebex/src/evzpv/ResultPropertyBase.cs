/*
 * Abstract base that passes its constructor arguments to lcoed and answers ppvno with the Result
 * each subclass supplies.
 */
using evzpv;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace evzpv {
	internal abstract class ResultPropertyBase : lcoed {
		public ResultPropertyBase(jymdj session, oezir settings)
			: base(session, settings) {
		}
		public abstract tkhbu Result  {
			get;
		}
		public override tkhbu ppvno() {
			return Result;
		}
	}
}
