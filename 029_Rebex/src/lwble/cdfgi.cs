/*
 * Represents a global request that may only be named "tcpip-forward" or "cancel-tcpip-forward",
 * built for sending or parsed from a buffer. csnyw writes code 80, then the name, the reply flag
 * and the argument array, in that order.
 */
using System;
using System.Text;

namespace lwble
{
	// === SSH_MSG_GLOBAL_REQUEST ===

	internal class cdfgi : jcsgo
	{
		public const string bpwfd = "tcpip-forward";

		public const string veouo = "cancel-tcpip-forward";

		private string requestName;

		private bool wantReply;

		private object[] arguments;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 80;
			jcsgo.dmgmj(writer, code);
			jcsgo.mkzpz(writer, requestName);
			jcsgo.qmdxc(writer, wantReply);
			jcsgo.heqfz(writer, arguments);
		}

		public object[] uxfla
		{
			get
			{
				return arguments;
			}
		}

		public bool eqrbp
		{
			get
			{
				return wantReply;
			}
		}

		// message deserialization constructor
		public cdfgi(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 80)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			// Only the name and reply flag are read here, so on a parsed message arguments stays
			// null and uxfla returns null.
			requestName = reader.zexuh();
			wantReply = reader.tpzao();
		}

		public cdfgi(string name, bool wantReply, params object[] args)
		{
			requestName = name;
			this.wantReply = wantReply;
			if (name != "tcpip-forward" && name != "cancel-tcpip-forward")
			{
				throw new NotSupportedException();
			}
			// args must hold a string and then a boxed int. The int is unboxed as int before the
			// uint conversion, so a boxed uint throws InvalidCastException, and -1 becomes
			// 4294967295.
			arguments = new object[2];
			arguments[0] = (string)args[0];
			arguments[1] = (uint)(int)args[1];
		}
	}
}
